/*
 * Passes each found file's path to subscribers of the file-found event.
 */
using System;

namespace XmlParserLib
{
  public class FileFoundEventArgs : EventArgs
  {
    public string FilePath { get; set; }
  }

  public delegate void FileFoundEventHandler(object sender, FileFoundEventArgs e);
}
