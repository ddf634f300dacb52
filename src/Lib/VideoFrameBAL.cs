/*
 * The video as the editor builds it: a list of frames, each an image or a clip shown for its
 * time, with its transition, effect and the background audio, saved as diVideo.xml in the
 * video's folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Xml.Serialization;

namespace GaltaRio.Lib.DI_LibBAL.Controls.VideoFrameBAL
{
    public enum VideoMode
    {
        None,
        Create,
        Edit,
        Custom,
        Hydro,
        Nasa
    }

    public class Effect
    {
        /// <summary>
        /// The effect's number in the video-editing control; -1 for none.
        /// </summary>
        public int EffectID = -1;
        /// <summary>
        /// Seconds the effect adds to its frame, counted from 1.
        /// </summary>
        public int EffectTime = 1;
        public int Param1;
        public int Param2;
        public int Param3;
        public int Param4;
    }

    public class Audio
    {
        public int AudioIndex;
        public string AudioFileWPath = string.Empty;
        /// <summary>
        /// Frames are counted from 1 here.
        /// </summary>
        public int StartFrameNo;
        public int EndFrameNo;

        public Audio()
        {
        }

        public Audio(int index, string fileWPath, int startFrameNo, int endFrameNo)
        {
            AudioIndex = index;
            AudioFileWPath = fileWPath;
            StartFrameNo = startFrameNo;
            EndFrameNo = endFrameNo;
        }
    }

    public class AudioCollection : List<Audio>
    {
    }

    public class VideoFrame
    {
        public string SelectedFilePathWithPath = string.Empty;
        public AudioCollection BackgroundAudio = new AudioCollection();
        /// <summary>
        /// Seconds an image frame is shown.
        /// </summary>
        public int TransitionTime = 1;
        /// <summary>
        /// Seconds of a clip frame.
        /// </summary>
        public int VideoTime;
        public Effect Effect = new Effect();
        /// <summary>
        /// The video-editing control's name of the transition, empty for none.
        /// </summary>
        public string FrameTransition = string.Empty;
        /// <summary>
        /// Key of the transition's picture in the editor's transition image list.
        /// </summary>
        public string TransitionFileName = string.Empty;
        /// <summary>
        /// The frame's place, from 0.
        /// </summary>
        public int FrameIndex;
        public Size FrameSize;
    }

    public class VideoFrameCollection : List<VideoFrame>
    {
        public void Save(string xmlPath)
        {
            XmlSerializer Serializer = new XmlSerializer(typeof(VideoFrameCollection));
            using (StreamWriter Writer = new StreamWriter(xmlPath, false))
            {
                Serializer.Serialize(Writer, this);
            }
        }

        public static VideoFrameCollection Load(string xmlPath)
        {
            XmlSerializer Serializer = new XmlSerializer(typeof(VideoFrameCollection));
            using (StreamReader Reader = new StreamReader(xmlPath))
            {
                return (VideoFrameCollection)Serializer.Deserialize(Reader);
            }
        }
    }

    /// <summary>
    /// A saved video's folder, or a folder of images to build a video from.
    /// </summary>
    public class DIVideoSource
    {
        public const string VIDEO_XML = "diVideo.xml";
        private static readonly string[] ImageExtensions = { ".jpg", ".jpeg", ".png", ".bmp", ".gif", ".tif", ".tiff" };
        private string VideoFolder;

        public DIVideoSource(string videoFolder)
        {
            VideoFolder = videoFolder;
        }

        /// <summary>
        /// The frames of the folder's diVideo.xml, their files taken from that folder.
        /// </summary>
        public VideoFrameCollection GetVideoFrames()
        {
            VideoFrameCollection Frames = VideoFrameCollection.Load(Path.Combine(VideoFolder, VIDEO_XML));
            foreach (VideoFrame Frame in Frames)
            {
                if (!string.IsNullOrEmpty(Frame.SelectedFilePathWithPath))
                {
                    Frame.SelectedFilePathWithPath = Path.Combine(VideoFolder, Path.GetFileName(Frame.SelectedFilePathWithPath));
                }
                foreach (Audio FrameAudio in Frame.BackgroundAudio)
                {
                    if (!string.IsNullOrEmpty(FrameAudio.AudioFileWPath) && File.Exists(Path.Combine(VideoFolder, Path.GetFileName(FrameAudio.AudioFileWPath))))
                    {
                        FrameAudio.AudioFileWPath = Path.Combine(VideoFolder, Path.GetFileName(FrameAudio.AudioFileWPath));
                    }
                }
            }
            return Frames;
        }

        /// <summary>
        /// The first frame's image in the video's folder; empty when the folder holds no frame.
        /// </summary>
        public string GetFirstVideoFrame()
        {
            try
            {
                VideoFrameCollection Frames = GetVideoFrames();
                if (Frames.Count > 0)
                {
                    return Frames[0].SelectedFilePathWithPath;
                }
            }
            catch (Exception)
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// A frame for each image of the folder, in name order, copied into the temp folder at
        /// the image size, each shown for the transition time with the transition given.
        /// </summary>
        public VideoFrameCollection BuildVideoFrameCollection(string folder, string tempFolder, Size imageSize, int transitionTime,
            string transitions, string transitionFileName, string frameTransitions)
        {
            VideoFrameCollection Frames = new VideoFrameCollection();
            if (!Directory.Exists(folder))
            {
                return Frames;
            }
            List<string> Files = new List<string>();
            foreach (string File in Directory.GetFiles(folder))
            {
                if (Array.IndexOf(ImageExtensions, Path.GetExtension(File).ToLower()) >= 0)
                {
                    Files.Add(File);
                }
            }
            Files.Sort(StringComparer.OrdinalIgnoreCase);
            Directory.CreateDirectory(tempFolder);
            foreach (string File in Files)
            {
                VideoFrame Frame = new VideoFrame();
                Frame.SelectedFilePathWithPath = Path.Combine(tempFolder, Path.GetFileName(File));
                using (Image Source = Image.FromFile(File))
                using (Bitmap Target = new Bitmap(imageSize.Width, imageSize.Height))
                {
                    using (Graphics G = Graphics.FromImage(Target))
                    {
                        G.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        G.DrawImage(Source, 0, 0, imageSize.Width, imageSize.Height);
                    }
                    Target.Save(Frame.SelectedFilePathWithPath, Source.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.MemoryBmp) ? System.Drawing.Imaging.ImageFormat.Png : Source.RawFormat);
                }
                Frame.TransitionTime = transitionTime;
                Frame.FrameTransition = frameTransitions;
                Frame.TransitionFileName = transitionFileName;
                Frame.FrameSize = imageSize;
                Frame.FrameIndex = Frames.Count;
                Frames.Add(Frame);
            }
            return Frames;
        }
    }
}
