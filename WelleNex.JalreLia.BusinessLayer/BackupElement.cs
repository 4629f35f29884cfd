/*
 * Names one item below a source folder; BackupManager acts on Type "Folder" (added recursively) or
 * "File".
 */
using System;

namespace WelleNex.JalreLia.BusinessLayer
{
    public struct BackupElement
    {
        public string Name;
        public string Type;
        public string Category;

        public BackupElement(string name, string type, string category)
        {
            Name = name;
            Type = type;
            Category = category;
        }
    }
}
