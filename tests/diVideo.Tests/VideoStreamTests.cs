/*
 * Tests VideoStream on a real uncompressed AVI that the external ffmpeg tool makes. ffmpeg and
 * ffprobe must be on the PATH. xUnit builds a new instance for each test, so every test gets its
 * own folder from the constructor, and Dispose deletes it. Streams are compared through ffprobe's
 * one-line summaries of codec, size and duration.
 */
using System;
using System.Diagnostics;
using System.IO;
using diVideo.AVICompression;
using Xunit;

namespace diVideo.Tests
{
    public class VideoStreamTests : IDisposable
    {
        /// <summary>
        /// A new Guid per instance keeps the tests' folders apart, even when runs overlap.
        /// </summary>
        private readonly string Folder = Path.Combine(Path.GetTempPath(), "VideoStreamTests " + Guid.NewGuid().ToString("N"));
        private readonly string Source;

        public VideoStreamTests()
        {
            Directory.CreateDirectory(Folder);
            Source = Path.Combine(Folder, "Raw.avi");
            // Two seconds of uncompressed 320x240 video with a sound track, as the renderer writes it.
            Run("ffmpeg", "-v error -y -f lavfi -i testsrc=s=320x240:r=15:d=2 -f lavfi -i sine=d=2 -c:v rawvideo -pix_fmt bgr24 -c:a pcm_s16le -shortest \"" + Source + "\"");
        }

        public void Dispose()
        {
            // Deletes the folder recursively, along with every file a test left in it.
            Directory.Delete(Folder, true);
        }

        [Fact]
        public void CompressStream_WithSound_LeavesSoundWavThatAddAudioStreamPutsBack()
        {
            string Target = Path.Combine(Folder, "Small.avi");
            VideoStream Stream = new VideoStream(Source, true, true);
            // The last argument true asks for the sound to be kept, which leaves Sound.wav in
            // Folder.
            Stream.CompressStream(Target, Folder, true);
            Stream.Close(true);

            // The compressed file must be at least ten times smaller than the raw one.
            Assert.True(new FileInfo(Target).Length * 10 < new FileInfo(Source).Length);
            // Replacing the codec name makes the summaries equal only if width, height and
            // duration all match.
            Assert.Equal(Probe(Source, "v"), Probe(Target, "v").Replace("mpeg4", "rawvideo"));
            // The compressed file has no audio stream; ffprobe prints nothing for it.
            Assert.Equal("", Probe(Target, "a"));
            Assert.Contains("pcm_s16le", Probe(Path.Combine(Folder, "Sound.wav"), "a"));

            Stream = new VideoStream(Target, true, true);
            Stream.AddAudioStream(Path.Combine(Folder, "Sound.wav"), Folder);
            Stream.Close(true);

            // The sound comes back into Small.avi, and the video stays mpeg4.
            Assert.Contains("pcm_s16le", Probe(Target, "a"));
            Assert.Contains("mpeg4", Probe(Target, "v"));
            // Raw.avi, Small.avi and Sound.wav are the only files left, so no other work files
            // remain in Folder.
            Assert.Equal(3, Directory.GetFiles(Folder).Length);
        }

        [Fact]
        public void CompressStream_WithoutSound_WritesNoSoundWav()
        {
            string Target = Path.Combine(Folder, "Small.avi");
            new VideoStream(Source, true, true).CompressStream(Target, Folder, false);

            Assert.Equal("", Probe(Target, "a"));
            // With the sound not kept, no Sound.wav is written.
            Assert.False(File.Exists(Path.Combine(Folder, "Sound.wav")));
        }

        [Fact]
        public void CompressStream_FailingFfmpeg_ThrowsWithItsMessage()
        {
            VideoStream Stream = new VideoStream(Path.Combine(Folder, "Missing.avi"), true, true);

            // ThrowsAny also accepts derived exception types. The message must carry ffmpeg's own
            // error text about the missing file.
            Exception Error = Assert.ThrowsAny<Exception>(() => Stream.CompressStream(Path.Combine(Folder, "Small.avi"), Folder, false));
            Assert.Contains("No such file", Error.Message);
        }

        /// <summary>
        /// Codec, size and duration of the file's streams of that type ("v" or "a").
        /// </summary>
        private static string Probe(string file, string streamType)
        {
            // Compact output gives one line per stream, such as
            // "stream|codec_name=mpeg4|width=320|...". It is empty when the file has no stream of
            // that type.
            return Run("ffprobe", "-v error -select_streams " + streamType + " -show_entries stream=codec_name,width,height,duration -of compact \"" + file + "\"");
        }

        private static string Run(string program, string arguments)
        {
            ProcessStartInfo Info = new ProcessStartInfo(program, arguments);
            // Output can only be redirected when UseShellExecute is false.
            Info.UseShellExecute = false;
            Info.RedirectStandardOutput = true;
            using (Process Tool = Process.Start(Info))
            {
                // Standard output is read to the end before waiting, so a full pipe cannot block
                // the tool.
                string Output = Tool.StandardOutput.ReadToEnd();
                Tool.WaitForExit();
                // Any nonzero exit fails the test at once. Standard error is not redirected.
                Assert.Equal(0, Tool.ExitCode);
                // Trimming removes the trailing newline, so a file with no matching stream gives
                // "".
                return Output.Trim();
            }
        }
    }
}
