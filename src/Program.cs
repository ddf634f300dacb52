/*
 * Starts the application as a single instance. It resolves the language, gallery and working
 * folder paths into the static Utility settings, then empties and recreates the temp folder. It
 * then picks the first window from the command line. Text after "/f" is split on "_{#}_" into a
 * folder, an image size, a transition time and a transition name, which are stored in Utility, and
 * GetTransitionImage turns the name into an image file and a frame transition. That path opens
 * frmNewVideo; otherwise frmMain runs.
 */
using System;
using System.Windows.Forms;
using GaltaRio.Lib.DI_LibBAL.Utility;
using System.Threading;
using System.IO;
using GaltaRio.UC.DI_UCMessageBoxControl;
using GaltaRio.UC.DI_UCVideoFrameControl;
using GaltaRio.Lib.DI_LibBAL.Controls.VideoFrameBAL;

namespace dIVideo
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            //Force a unique instance of the application
            bool FirstInstance;
            // The named mutex is held for the whole using block, which spans Application.Run. A
            // second launch gets FirstInstance false and returns from Main without opening a
            // window.
            using (new Mutex(true, "diVideo", out FirstInstance))
            {
                if (FirstInstance)
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    // ApplicationPath first holds the bare startup folder, so the adaptation
                    // folder, language file and gallery database are resolved from there. It is
                    // then reassigned to the DIVIDEO subfolder, and every later path is built on
                    // that subfolder.
                    Utility.ApplicationPath = Application.StartupPath;
                    SubApplicationInfo.GetAdaptationFolderPath(Utility.ApplicationPath);
                    Utility.LanguageFileNameWPath = SubApplicationInfo.GetLanguageFilePath(Utility.ApplicationPath);
                    Utility.GalleryDatabaseFileWPath = SubApplicationInfo.GetGalleryDatabaseFileNameWPath(Utility.ApplicationPath);
                    Utility.ApplicationPath = Path.Combine(Application.StartupPath, Utility.DIVIDEO);
                    Utility.TempFolderPath = Path.Combine(Utility.ApplicationPath, Utility.TEMP_FOLDER);
                    // The image editor folder sits inside the temp folder, so deleting the temp
                    // folder below removes it too, and both are recreated afterwards.
                    Utility.ImageEditorFolderPath = Path.Combine(Path.Combine(Utility.ApplicationPath, Utility.TEMP_FOLDER), Utility.IMAGE_EDITOR);
                    DICommon.ApplicationName = Utility.DIVIDEO;
                    Utility.GraphicsFolderPath = Path.Combine(Utility.ApplicationPath, Utility.GRAPHICS_FOLDER);
                    // With no language file path, language loading and the message box language
                    // path are skipped.
                    if (!string.IsNullOrEmpty(Utility.LanguageFileNameWPath))
                    {
                        MessageBoxControl.XmlLanguageFilePath = Utility.LanguageFileNameWPath;
                        DILanguage.GetLanguageFile();
                        DILanguage.Open(Utility.LanguageFileNameWPath);
                    }
                    // The temp folder is deleted with its contents on each start; any exception
                    // here is swallowed so startup continues.
                    try
                    {
                        if (!Directory.Exists(Utility.ApplicationPath))
                            Directory.Exists(Utility.ApplicationPath);
                        else
                        {
                            if (Directory.Exists(Utility.TempFolderPath))
                                Directory.Delete(Utility.TempFolderPath, true);
                        }
                    }
                    catch (Exception)
                    {
                    }
                    // CreateDirectory does nothing for a folder that already exists, so these
                    // calls run whether or not the delete above succeeded.
                    Directory.CreateDirectory(Utility.TempFolderPath);
                    Directory.CreateDirectory(Utility.ImageEditorFolderPath);

                    string[] arrArgs = new string[0];
                    if (!string.IsNullOrEmpty(Environment.CommandLine))
                    {
                        // The second piece from splitting on "/f" holds the parameters. A command
                        // line without "/f", or with nothing after it, falls through to frmMain.
                        arrArgs = DICommon.SplitString(Environment.CommandLine, "/f");
                        if (arrArgs.Length > 1 && !string.IsNullOrEmpty(arrArgs[1]))
                        {
                            // Parameters come in a fixed order: folder, size as "width,height",
                            // transition time, transition name. For pieces Pics, 640,480, 3 and
                            // Fade, FolderPath becomes Pics, ImageSize becomes 640 by 480,
                            // TransitionTime becomes 3 and Transitions becomes Fade.
                            string[] param = DICommon.SplitString(arrArgs[1], "_{#}_");
                            Utility.FolderPath = param[0];
                            if (param.Length > 1 && !string.IsNullOrEmpty(param[1]))
                            {
                                try
                                {
                                    // A malformed size, such as a missing height or non-numeric
                                    // text, throws inside the try and leaves ImageSize as it was.
                                    string[] imgsize = DICommon.SplitString(param[1], ",");
                                    Utility.ImageSize = new System.Drawing.Size(Convert.ToInt32(imgsize[0]), Convert.ToInt32(imgsize[1]));
                                }
                                catch (Exception)
                                {
                                   // Don't require the handling of this exception
                                }

                            }
                            //For Setting TransitionTime
                            if (param.Length>2 && !string.IsNullOrEmpty(param[2]))
                            {
                                Utility.TransitionTime =Convert.ToInt32(param[2]);
                            }
                            //For SetTrnaistion
                            if (param.Length > 3 && !string.IsNullOrEmpty(param[3]))
                            {
                                 Utility.Transitions = param[3];
                                GetTransitionImage(Utility.Transitions);
                            }
                          // For PlayVido
                            Utility.PlayVideo = true;
                            // Any "/f" parameter, even a folder alone, sets PlayVideo and opens
                            // frmNewVideo instead of frmMain.
                            Application.Run(new frmNewVideo());
                        }
                        else
                        {
                            Application.Run(new frmMain());
                        }
                    }
                    else
                    {
                        Application.Run(new frmMain());
                    }
                }
            }
        }
        /// <summary>
        /// To Get Transation type at command line 
        /// </summary>
        /// <param name="transition"></param>
        internal static void GetTransitionImage(string  transition)
            {
                try
                {
                    
                    // Maps a command-line transition name to its image file and a frame transition
                    // name. Matching is exact and case-sensitive, and several names change, for
                    // example Rotate becomes RadialWipe and Spin becomes Stretch.
                    switch (transition)
                    {
                        case "Pixellate":
                            Utility.TransitionfileName = ImageFileNames.PIXEL_TRANSITION;
                            Utility.FrameTransitions = "Pixelate";
                            break;
                        case "Zig Zag":
                            Utility.TransitionfileName = ImageFileNames.ZIG_ZAG_TRANSITION;
                            Utility.FrameTransitions = "ZigZag";
                            break;
                        case "Rotate":
                            Utility.TransitionfileName = ImageFileNames.ROTATE_TRANSITION;
                            Utility.FrameTransitions = "RadialWipe";
                            break;
                        case "CheckBoard":
                            Utility.TransitionfileName = ImageFileNames.CHECKBOARD_TRANSITION;
                            Utility.FrameTransitions = "CheckerBoard";
                            break;
                        case "Dissolve":
                            Utility.TransitionfileName = ImageFileNames.DISSOLVE_TRANSITION;
                            Utility.FrameTransitions = "RandomDissolve";
                            break;
                        case "Fade":
                            Utility.TransitionfileName = ImageFileNames.FADE_TRANSITION;
                            Utility.FrameTransitions = "Fade";
                            break;
                        case "Iris":
                            Utility.TransitionfileName = ImageFileNames.IRIS_TRANSITION;
                            Utility.FrameTransitions = "Iris";
                            break;
                        case "Spin":
                            Utility.TransitionfileName = ImageFileNames.SPIN_TRANSITION;
                            Utility.FrameTransitions = "Stretch";
                            break;
                        // An unknown name clears both values to empty rather than keeping an
                        // earlier transition.
                        default:
                            Utility.TransitionfileName = string.Empty;
                            Utility.FrameTransitions = string.Empty;
                            break;
                    }
                }
                catch (Exception)
                {
                }
            }
        
    }
}
