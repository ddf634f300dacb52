/*
 * Shared helpers of the di Video libraries: string handling, the language file, message keys,
 * the program's folder layout and the keys of the transition pictures.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace GaltaRio.Lib.DI_LibBAL.Utility
{
    /// <summary>
    /// Implemented by every form: applies the open language's texts and direction.
    /// </summary>
    public interface ILanguage
    {
        void ApplyLanguageSettings();
    }

    public static class DICommon
    {
        public static string ApplicationName = string.Empty;

        /// <summary>
        /// Splits text on a whole separator string, e.g. "a_{#}_b" on "_{#}_" gives a and b.
        /// </summary>
        public static string[] SplitString(string text, string separator)
        {
            return text.Split(new string[] { separator }, StringSplitOptions.None);
        }

        public static bool IsNumeric(string text)
        {
            double Value;
            return double.TryParse(text, out Value);
        }
    }

    /// <summary>
    /// Reads the language file: a root element with an RTL attribute holding String elements,
    /// each with a Key and a Value attribute. A key the file lacks is returned as it is.
    /// </summary>
    public static class DILanguage
    {
        private static string LanguageFileNameWPath = string.Empty;
        private static Dictionary<string, string> Strings = new Dictionary<string, string>();
        private static bool _IsRTL;

        public static bool IsRTL
        {
            get { return _IsRTL; }
        }

        /// <summary>
        /// Returns the language file that is open, empty before Open.
        /// </summary>
        public static string GetLanguageFile()
        {
            return LanguageFileNameWPath;
        }

        public static void Open(string xmlPath)
        {
            bool RTL;
            Strings = ReadLanguageFile(xmlPath, out RTL);
            _IsRTL = RTL;
            LanguageFileNameWPath = xmlPath;
        }

        public static string GetLanguageString(string key)
        {
            string Value;
            return Strings.TryGetValue(key, out Value) ? Value : key;
        }

        /// <summary>
        /// Reads the strings of a language file; a missing file gives none.
        /// </summary>
        public static Dictionary<string, string> ReadLanguageFile(string xmlPath, out bool isRTL)
        {
            Dictionary<string, string> Result = new Dictionary<string, string>();
            isRTL = false;
            if (File.Exists(xmlPath))
            {
                XmlDocument Doc = new XmlDocument();
                Doc.Load(xmlPath);
                isRTL = string.Equals(Doc.DocumentElement.GetAttribute("RTL"), "true", StringComparison.OrdinalIgnoreCase);
                foreach (XmlElement Item in Doc.DocumentElement.SelectNodes("String"))
                {
                    Result[Item.GetAttribute("Key")] = Item.GetAttribute("Value");
                }
            }
            return Result;
        }
    }

    /// <summary>
    /// Keys of the messages; their texts live in the language file.
    /// </summary>
    public static class DIMessage
    {
        public const string QMSG_DELETE_VIDEO = "QMSG_DELETE_VIDEO";
        public const string IMSG_VIDEO_NORECORD_TO_DISPLAY = "IMSG_VIDEO_NORECORD_TO_DISPLAY";
        public const string MSG_INVALID_VALS = "MSG_INVALID_VALS";
        public const string MSG_CONFIRM_CLOSE = "MSG_CONFIRM_CLOSE";
        public const string MSG_INVALID_OPR = "MSG_INVALID_OPR";
        public const string MSG_SAVE_FAILED = "MSG_SAVE_FAILED";
    }

    /// <summary>
    /// The program's folders: the language file ships in Language beside the exe; the
    /// adaptation folder holds the gallery, whose folders sit beside its database file.
    /// </summary>
    public static class SubApplicationInfo
    {
        public static string GetAdaptationFolderPath(string appPath)
        {
            string FolderPath = Path.Combine(appPath, "Adaptation");
            Directory.CreateDirectory(FolderPath);
            return FolderPath;
        }

        public static string GetLanguageFilePath(string appPath)
        {
            return Path.Combine(Path.Combine(appPath, "Language"), "English.xml");
        }

        public static string GetGalleryDatabaseFileNameWPath(string appPath)
        {
            string GalleryFolder = Path.Combine(GetAdaptationFolderPath(appPath), "Gallery");
            Directory.CreateDirectory(GalleryFolder);
            return Path.Combine(GalleryFolder, "Gallery.xml");
        }
    }

    /// <summary>
    /// Keys of the transition pictures in the editor's transition image list.
    /// </summary>
    public static class ImageFileNames
    {
        public const string ZIG_ZAG_TRANSITION = "zig zag.JPG";
        public const string CHECKBOARD_TRANSITION = "Checkboard.PNG";
        public const string DISSOLVE_TRANSITION = "Dissolve.PNG";
        public const string FADE_TRANSITION = "Fade.PNG";
        public const string PIXEL_TRANSITION = "pixellate.JPG";
        public const string SPIN_TRANSITION = "spin.JPG";
        public const string IRIS_TRANSITION = "Iris.PNG";
        public const string ROTATE_TRANSITION = "Rotate.PNG";
    }
}

namespace GaltaRio.Lib.DI_LibBAL.Controls.ImageTrayControl
{
    public enum ImageTrayType
    {
        Images,
        Transitions,
        VIDEOFRAME
    }
}
