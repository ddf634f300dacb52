/*
 * Adds videos to the gallery: the video file is copied into a gallery folder and recorded in the
 * gallery database, an XML file with a <Gallery> root and one <Video> element per video,
 * created on first use.
 */
using System;
using System.IO;
using System.Xml;

namespace GaltaRio.Lib.DI_LibBAL.UI.Presentations.Gallery.Search.DBBuild
{
    public class GalleryDBBuild
    {
        private string GalleryDatabaseFile;

        public GalleryDBBuild(string galleryDatabaseFile)
        {
            GalleryDatabaseFile = galleryDatabaseFile;
        }

        /// <summary>
        /// Copies the video into the gallery folder and adds its record (file name, gallery folder,
        /// date added) to the database.
        /// </summary>
        public void AddDIVideoToGallery(string videoFilePath, string galleryFolderPath)
        {
            string GalleryFilePath = Path.Combine(galleryFolderPath, Path.GetFileName(videoFilePath));
            File.Copy(videoFilePath, GalleryFilePath, true);

            XmlDocument Doc = new XmlDocument();
            if (File.Exists(GalleryDatabaseFile))
            {
                Doc.Load(GalleryDatabaseFile);
            }
            else
            {
                Doc.AppendChild(Doc.CreateXmlDeclaration("1.0", "utf-8", null));
                Doc.AppendChild(Doc.CreateElement("Gallery"));
            }
            XmlElement Video = Doc.CreateElement("Video");
            Video.SetAttribute("FileName", Path.GetFileName(videoFilePath));
            Video.SetAttribute("GalleryFolder", galleryFolderPath);
            Video.SetAttribute("DateAdded", DateTime.Now.ToString("s"));
            Doc.DocumentElement.AppendChild(Video);
            Doc.Save(GalleryDatabaseFile);
        }
    }
}
