/*
 * Compresses the uncompressed AVI that the video-editing control writes, handing the encoding to
 * ffmpeg (found on PATH): the video becomes MPEG-4 in an AVI of the same size and length. The sound
 * travels apart: CompressStream leaves it in Sound.wav in the temp folder, and AddAudioStream puts
 * it back into the compressed file.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace diVideo.AVICompression
{
    /// <summary>
    /// An AVI file whose streams are compressed or added to through ffmpeg.
    /// </summary>
    public class VideoStream
    {
        private readonly string AviFile;
        private readonly bool CanRead;
        private readonly bool CanWrite;

        /// <param name="aviFile">The AVI file.</param>
        /// <param name="read">Whether the file is opened for reading.</param>
        /// <param name="write">Whether the file is opened for writing.</param>
        public VideoStream(string aviFile, bool read, bool write)
        {
            AviFile = aviFile;
            CanRead = read;
            CanWrite = write;
        }

        /// <summary>
        /// Writes the video, compressed and without sound, to targetFile as an AVI; when containSound,
        /// the sound goes to Sound.wav in tempFolder.
        /// </summary>
        public void CompressStream(string targetFile, string tempFolder, bool containSound)
        {
            string Arguments = string.Format("-i \"{0}\" -map 0:v:0 -c:v mpeg4 -q:v 4 -vtag XVID -an -f avi \"{1}\"", AviFile, targetFile);
            if (containSound)
            {
                Arguments += string.Format(" -map 0:a:0 -c:a pcm_s16le -f wav \"{0}\"", Path.Combine(tempFolder, dIVideo.Utility.SoundFile));
            }
            RunFfmpeg(Arguments);
        }

        /// <summary>
        /// Puts the sound of wavFile into the file, through a copy made in tempFolder.
        /// </summary>
        public void AddAudioStream(string wavFile, string tempFolder)
        {
            string TempFile = Path.Combine(tempFolder, Guid.NewGuid().ToString("N") + ".avi");
            RunFfmpeg(string.Format("-i \"{0}\" -i \"{1}\" -map 0:v:0 -map 1:a:0 -c copy -f avi \"{2}\"", AviFile, wavFile, TempFile));
            File.Copy(TempFile, AviFile, true);
            File.Delete(TempFile);
        }

        /// <summary>
        /// Ends the use of the file. Each ffmpeg run has ended by the time its call returns, so
        /// nothing is left open.
        /// </summary>
        public void Close(bool closeFile)
        {
        }

        /// <summary>
        /// Runs ffmpeg; a failing run raises an exception with ffmpeg's message.
        /// </summary>
        private static void RunFfmpeg(string arguments)
        {
            ProcessStartInfo Info = new ProcessStartInfo("ffmpeg", "-hide_banner -nostdin -loglevel error -y " + arguments);
            Info.UseShellExecute = false;
            Info.CreateNoWindow = true;
            Info.RedirectStandardError = true;
            using (Process Ffmpeg = Process.Start(Info))
            {
                string Error = Ffmpeg.StandardError.ReadToEnd();
                Ffmpeg.WaitForExit();
                if (Ffmpeg.ExitCode != 0)
                {
                    throw new InvalidOperationException("ffmpeg failed: " + Error.Trim());
                }
            }
        }
    }
}
