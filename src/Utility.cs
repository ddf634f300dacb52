/*
 * Holds constants and static settings shared across the program's forms. The path fields start
 * empty and frmMain reads ApplicationPath, GraphicsFolderPath and GalleryDatabaseFileWPath, so
 * those need values before the main form loads.
 */
using System.Drawing;
using System.Windows.Forms;

using GaltaRio.Lib.DI_LibBAL.Utility;
using GaltaRio.UC.DI_UCMessageBoxControl;
using Microsoft.Win32;


namespace dIVideo
{
    public static class Utility
    {
        #region Variable declarations
        internal const string DIVIDEO = "di Video";
        internal const string TEMP_FOLDER = "Temp";
        internal const string GRAPHICS_FOLDER = "Graphics";
        internal const string BACKGROUND_IMAGENAME = "divideo_background.jpg";
        internal const string LOGO_IMAGENAME = "divideo_logo.png";
        
        internal const string IMAGE_EDITOR = "ImageEditor";
        internal const string SoundFile = "Sound.wav";

        /// <summary>
        /// Left empty, Directory.Exists fails in frmMain and no videos are listed.
        /// </summary>
        internal static string ApplicationPath = string.Empty;   
        internal static string AdaptationFileNameWPath = string.Empty;
        internal static string LanguageFileNameWPath = string.Empty;
        internal static string GalleryDatabaseFileWPath = string.Empty;
        internal static string TempFolderPath = string.Empty;
        internal static string ImageEditorFolderPath = string.Empty;
        internal static bool PlayVideo = false;
        internal static string GraphicsFolderPath = string.Empty; 
        internal static string FolderPath = string.Empty;
        /// <summary>
        /// Default size of 500 by 500; Size is a struct, so readers get a copy and changes must
        /// assign a whole new value.
        /// </summary>
        internal static Size ImageSize = new Size(500, 500);
        internal static int TransitionTime = 1;
        internal static string FrameTransitions = string.Empty;
        internal static string Transitions = string.Empty;
        internal static string TransitionfileName = string.Empty;
        #endregion
    }
}
