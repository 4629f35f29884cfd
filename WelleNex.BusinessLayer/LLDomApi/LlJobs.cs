/*
 * Reads and edits named objects inside List & Label project files through the combit DOM API. Each
 * method that works on objects builds a fresh ProjectList with GetLlProjectObject, opens the file,
 * looks the object up by name, casts it to the expected type and closes the project, so nothing is
 * shared between calls. Writing methods save back to the same file only when the object was found
 * with the right type, and their bool result says whether that happened. Reading methods return an
 * empty string when the object is not of the expected type. ClearContents works on the raw file
 * text instead of the DOM.
 */
using System;
using System.Collections.Generic;
using System.IO;
using combit.ListLabel17;
using combit.ListLabel17.Dom;


namespace WelleNex.BusinessLayer.LLDomApi
{
    public class LlJobs
    {
        private const string LICENSING_INFO = "YOUR_LICENSING_INFO";

        public enum LLObjects
        {
            ObjectRtf, ObjectDrawing
        }

        /// <summary>
        /// Always targets the drawing object named "Logo" and points its source at the given image
        /// path. It returns false when the project file is missing or "Logo" is not a drawing.
        /// </summary>
        public static bool SetPicture(string LLFile, string path)
        {
            if (!File.Exists(LLFile)) return false;
            ProjectList myProject = GetLlProjectObject();
            bool isSet = false;
            myProject.Open(LLFile, LlDomFileMode.Open, LlDomAccessMode.ReadWrite, true);
            // An object of another type yields null from the cast and leaves the file unsaved.
            ObjectDrawing objectDrawing = myProject.Objects["Logo"] as ObjectDrawing;
            if (objectDrawing != null)
            {
                objectDrawing.Source.Mode = "0";
                objectDrawing.Source.FileInfo.FileName = path;
                myProject.Save(LLFile);
                isSet = true;
            }
            myProject.Close();
            return isSet;
        }

        /// <summary>
        /// Returns the file name of the named drawing object's source, or an empty string when the
        /// object is not a drawing.
        /// </summary>
        public static string GetPicturePath(string LLFile, string objectName)
        {
            ProjectList myProject = GetLlProjectObject();
            string path = "";
            myProject.Open(LLFile, LlDomFileMode.Open, LlDomAccessMode.ReadOnly, true);
            ObjectDrawing objectDrawing = myProject.Objects[objectName] as ObjectDrawing;
            if (objectDrawing != null)
            {
                path = objectDrawing.Source.FileInfo.FileName;
            }
            myProject.Close();
            return path;
        }

        /// <summary>
        /// Replaces the source text of the named RTF object and saves the project. False means the
        /// file is missing or the name does not refer to an RTF object.
        /// </summary>
        public static bool setRtfObjectValue(string LLFile, string objectName, string text)
        {
            if (!File.Exists(LLFile)) return false;
            ProjectList myProject = GetLlProjectObject();
            bool isSet = false;
            myProject.Open(LLFile, LlDomFileMode.Open, LlDomAccessMode.ReadWrite, true);
            ObjectRtf objectRtf = myProject.Objects[objectName] as ObjectRtf;
            if (objectRtf != null)
            {
                objectRtf.Source.Text = text;
                myProject.Save(LLFile);
                isSet = true;
            }
            myProject.Close();
            return isSet;
        }

        /// <summary>
        /// Returns an empty string both for a missing file and for an object that is not an RTF
        /// object.
        /// </summary>
        public static string getRtfObjectValue(string LLFile, string objectName)
        {
            if (!File.Exists(LLFile)) return "";
            ProjectList myProject = GetLlProjectObject();
            string text = "";
            myProject.Open(LLFile, LlDomFileMode.Open, LlDomAccessMode.ReadOnly, true);
            ObjectRtf objectRtf = myProject.Objects[objectName] as ObjectRtf;
            if (objectRtf != null)
            {
                text = objectRtf.Source.Text;
            }
            myProject.Close();
            return text;
        }

        /// <summary>
        /// Checks only that the named object exists with the requested type; a name used by an
        /// object of the other type gives false.
        /// </summary>
        public static bool IsObjectAvailable(string LLFile, string objectName, LLObjects type)
        {
            if (!File.Exists(LLFile)) return false;
            bool result = false;
            ProjectList myProject = GetLlProjectObject();
            myProject.Open(LLFile, LlDomFileMode.Open, LlDomAccessMode.ReadOnly, true);
            switch (type)
            {
                case LLObjects.ObjectRtf:
                    ObjectRtf objectRtf = myProject.Objects[objectName] as ObjectRtf;
                    if (objectRtf != null) result = true;
                    break;
                case LLObjects.ObjectDrawing:
                    ObjectDrawing objectDrawing = myProject.Objects[objectName] as ObjectDrawing;
                    if (objectDrawing != null) result = true;
                    break;
            }
            myProject.Close();
            return result;
        }

        /// <summary>
        /// Returns an unopened project bound to a new ListLabel instance that carries the licensing
        /// string; callers open and close it themselves.
        /// </summary>
        public static ProjectList GetLlProjectObject() 
        {
            ListLabel lbl = new ListLabel();
            ProjectList myProject = new ProjectList(lbl);
            lbl.LicensingInfo = LICENSING_INFO;
            return myProject;
        }


        /// <summary>
        /// Removes the text after the first startPoint that follows key, up to the next endPoint.
        /// For example, with key "K", start "[" and end "]", "K[abc]x" becomes "K[]x". The file
        /// is read and written in the system ANSI code page so other bytes keep their encoding.
        /// </summary>
        public static bool ClearContents(string file, string key, string startPoint, string endPoint)
        {
            string text = File.ReadAllText(file, System.Text.Encoding.Default);
            // The file is not rewritten when the key or a marker after it is absent.
            if (!text.Contains(key)) return false;
            // Only the first occurrence of key counts. The start marker is searched from the end
            // of that key, so a start marker before it is ignored.
            int keyPos = text.IndexOf(key) + key.Length;
            int pos1 = text.IndexOf(startPoint, keyPos);
            if (pos1 < 0) return false;
            pos1 += startPoint.Length;
            int pos2 = text.IndexOf(endPoint, pos1);
            if (pos2 < 0) return false;
            // Both markers stay in place. When the end marker directly follows the start marker,
            // nothing is removed, but the file is still written.
            text = text.Remove(pos1, pos2 - pos1);
            File.WriteAllText(file, text, System.Text.Encoding.Default);
            return true;
        }
    }
}
