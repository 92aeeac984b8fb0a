/*
 * Reads XML files as a stream of nodes and reports each file, element and text node through
 * ReadEvent. Each report is an XmlReadEventArgs record carrying the node's own ids plus its
 * parent's and its file's ids. ReadAsync queues Read on the thread pool, with a semaphore capping
 * concurrent files at the processor count, and the pool worker gives the slot back when Read ends.
 * Each record gets a Guid, an MD5 built from its ancestor path plus a running salt, and a numeric
 * key drawn from a shared bag that is filled in batches from the Repository. StopAsync sets a flag
 * that is checked throughout, and Dispose hands unused keys back to the Repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;
using System.Threading;
using System.Collections.Concurrent;
using System.Collections;
using System.Security.Cryptography;
using SydeVel.API;

namespace XmlParserLib
{
  public enum XmlReadType
  {
    None = 0,
    FilePath = 1,
    RootElement = 2,
    Element = 3,
    ElementWithAttributes = 4,
    InnerText = 5,
    EOF = 6,
    Error = 7
  }

  /// <summary>
  /// One record per reported node. Id, Key and Guid identify the node, the Parent fields identify
  /// its enclosing element or the file, and the File fields identify the file it came from.
  /// </summary>
  public class XmlReadEventArgs : EventArgs
  {
    public string Id { get; set; }
    public long Key { get; set; }
    public Guid Guid { get; set; }

    public string ParentId { get; set; }
    public long ParentKey { get; set; }
    public Guid ParentGuid { get; set; }

    public string FileId { get; set; }
    public long FileKey { get; set; }
    public Guid FileGuid { get; set; }

    public XmlReadType ReadType { get; set; }

    public Dictionary<string, string> Attributes { get; set; }

    public string Value { get; set; }
    public string ParentValue { get; set; }
    /// <summary>
    /// Joins the parent's value and this value with a dot: ParentValue "root" and Value "item" give
    /// "root.item". With no parent, the result is just Value.
    /// </summary>
    public string FullyQualifiedValue
    {
      get
      {
        if (!String.IsNullOrEmpty(ParentValue))
        {
          return ParentValue + '.' + Value;
        }
        return Value;
      }
    }
    /// <summary>
    /// Unlike FullyQualifiedValue, this is assigned rather than computed. Read copies it from the
    /// parent's stored entry.
    /// </summary>
    public string FullyQualifiedParentValue { get; set; }

    public string MD5 { get; set; }

    /// <summary>
    /// Attributes starts empty rather than null, so handlers can read Count directly.
    /// </summary>
    public XmlReadEventArgs()
      : base()
    {
      Attributes = new Dictionary<string, string>();
    }
  }

  public delegate void ReadEventHandler(object sender, XmlReadEventArgs e);

  public class XmlFileReader : IDisposable
  {
    #region Private Classes

    /// <summary>
    /// Per-depth record of the latest element seen at that depth. Read uses it to fill the Parent
    /// fields of nodes one level deeper.
    /// </summary>
    private class IdHolder
    {
      public Guid Guid { get; set; }
      public string MD5 { get; set; }
      public long Key { get; set; }

      public string Value { get; set; }
      public string FullyQualifiedValue { get; set; }
    }

    #endregion

    #region Private Members

    int mMaxThreads;
    /// <summary>
    /// Caps concurrent Read calls. ReadAsync takes a slot and blocks its caller when none are free,
    /// and WorkerThread gives the slot back.
    /// </summary>
    SemaphoreSlim mReadSlots;
    /// <summary>
    /// Set by StopAsync. Loops check it between nodes, attributes, key requests and returned keys.
    /// </summary>
    bool mStop;

    /// <summary>
    /// Keys fetched from the Repository but not yet handed out, shared by all reading threads.
    /// </summary>
    ConcurrentBag<long> mKeysBag;
    /// <summary>
    /// Serializes the calls into the Repository made by GetKeys and ReturnKeys.
    /// </summary>
    object mRepositoryLock;

    #endregion

    #region Events

    public Repository Repository { get; set; }

    public event ReadEventHandler ReadEvent;

    public void OnRead(XmlReadEventArgs e)
    {
      if (null != ReadEvent)
      {
        ReadEvent(this, e);
      }
    }

    #endregion Events

    #region Constructors

    public XmlFileReader()
      : base()
    {
      mStop = false;

      mMaxThreads = Environment.ProcessorCount;
      mRepositoryLock = new object();

      mKeysBag = new ConcurrentBag<long>();

      // At most one file per processor is read at once by this reader; the process's thread pool
      // is left as it is.
      mReadSlots = new SemaphoreSlim(mMaxThreads);
    }

    #endregion Constructors

    #region Public Methods

    /// <summary>
    /// Blocks until a read slot frees, so a caller queuing many files is held to processor-count
    /// files in flight.
    /// </summary>
    public void ReadAsync(string filePath)
    {
      object state = filePath;
      mReadSlots.Wait();
      ThreadPool.QueueUserWorkItem(WorkerThread, state);
    }

    public void StopAsync()
    {
      mStop = true;
    }

    /// <summary>
    /// Runs on the calling thread and raises ReadEvent synchronously in document order. It raises a
    /// FilePath record first, then Element, RootElement and InnerText records, then an EOF record
    /// unless stopped. Failures inside the try become Error records. Failures before it, such as
    /// from XmlReader.Create, reach the caller.
    /// </summary>
    public void Read(string filePath)
    {
      // Incremented for every hash, so two nodes with identical ancestor paths still get different
      // MD5 ids within one file.
      int salt = 0;

      // Create a record ID for the file name.
      Guid fileGuid = System.Guid.NewGuid();
      // Keyed by reader depth. Each element overwrites the entry at its own depth, so the entries
      // at shallower depths form the current ancestor chain.
      Dictionary<int, IdHolder> idHolders = new Dictionary<int, IdHolder>();

      // Create an MD5 hash of the file name to act as a unique id for the file.
      SortedDictionary<int, string> hashData = new SortedDictionary<int, string>();
      // Index 0 always holds the file path, and index d+1 holds the node at reader depth d. A
      // node's hash covers index 0 through its own index.
      hashData.Add(0, filePath);
      // With salt 0, this hashes the file path followed by "0".
      string fileMd5 = GetMd5Hash(0, salt++, hashData);

      // Get a key for this file.
      long fileKey = GetKey();
      // Create a record for the file.  This is mandatory.

      XmlReaderSettings settings = new XmlReaderSettings();
      // Fragment conformance lets a file have several top-level elements, or none, without raising
      // an error.
      settings.ConformanceLevel = ConformanceLevel.Fragment;
      // Whitespace-only text is skipped, so it never becomes an InnerText record.
      settings.IgnoreWhitespace = true;
      XmlReader reader = XmlReader.Create(filePath, settings);

      int previousDepth = 0;
      bool foundReadable = false;

      try
      {
        // The file's own record uses the file MD5 for both Id and FileId and has no parent.
        XmlReadEventArgs xmlReadEventArgs = new XmlReadEventArgs();  
        xmlReadEventArgs.Id = fileMd5;
        xmlReadEventArgs.Key = fileKey;
        xmlReadEventArgs.Guid = fileGuid;
        xmlReadEventArgs.FileId = fileMd5;
        xmlReadEventArgs.FileKey = fileKey;
        xmlReadEventArgs.FileGuid = fileGuid;
        xmlReadEventArgs.ReadType = XmlReadType.FilePath;
        xmlReadEventArgs.Value = filePath;
        xmlReadEventArgs.MD5 = fileMd5;
        OnRead(xmlReadEventArgs);

        while (reader.Read())
        {
          // Stopping ends the loop before the next node, and the EOF record below is skipped as
          // well.
          if (mStop)
          {
            break;
          }

          // When depth drops, the hash parts of deeper levels are removed. For example,
          // previousDepth 2 and Depth 0 remove indexes 3, 2 and 1. Removing an absent index does
          // nothing.
          if (previousDepth > reader.Depth)
          {
            for (int i = (previousDepth + 1); i >= (reader.Depth + 1); i--)
            {
              hashData.Remove(i);
            }
          }

          try
          {
            // A fresh record is made for every node. Node types other than Element and Text leave
            // foundReadable false and are not reported.
            xmlReadEventArgs = new XmlReadEventArgs();
            xmlReadEventArgs.FileId = fileMd5;
            xmlReadEventArgs.FileKey = fileKey;
            xmlReadEventArgs.FileGuid = fileGuid;

            Guid ourGuid = System.Guid.NewGuid();

            switch (reader.NodeType)
            {
              case XmlNodeType.Element:
                xmlReadEventArgs.ReadType = XmlReadType.Element;

                // An element's Value is empty, so this stores just its name, e.g. "item".
                hashData[(reader.Depth + 1)] = reader.Name + reader.Value;

                // Get the element's attribute, if any.
                xmlReadEventArgs.Attributes = GetAttributes(reader);
                if (0 < xmlReadEventArgs.Attributes.Count)
                {
                  xmlReadEventArgs.ReadType = XmlReadType.ElementWithAttributes;
                  // Stores name, value and then each attribute name and value with no separators.
                  // For example, <item id="7"> gives "itemid7".
                  hashData[(reader.Depth + 1)] = ElementWithAttributeName(reader.Name, reader.Value, xmlReadEventArgs.Attributes);
                }

                // Hashes the file path and every part down to this one, each followed by the salt.
                // For a root <a> read right after the file hash, salt is 1, so the input is path +
                // "1" + "a" + "1".
                string elementMd5 = GetMd5Hash(reader.Depth + 1, salt++, hashData);
                // The key, MD5 and Guid are stored for this depth so that children one level
                // deeper can name this element as their parent.
                long elementKey = GetKey();

                // Add this ID to the stack
                idHolders[reader.Depth] = new IdHolder() { Guid = ourGuid, Key = elementKey, MD5 = elementMd5, Value = reader.Name };

                // Create a record for this Element.
              
                xmlReadEventArgs.Id = elementMd5;
                xmlReadEventArgs.Key = elementKey;
                xmlReadEventArgs.Guid = ourGuid;
                xmlReadEventArgs.Value = reader.Name;
                xmlReadEventArgs.MD5 = elementMd5;

                // We found something so set the read flag.
                foundReadable = true;

                break;
              case XmlNodeType.Text:
                // A text node's Name is empty, so text "hi" is stored as "hi". Text sits one depth
                // below its element, so the parent lookup below finds that element. The text node
                // stores no entry of its own.
                hashData[(reader.Depth + 1)] = reader.Name + reader.Value;
                string TextMd5 = GetMd5Hash(reader.Depth + 1, salt++, hashData);
                long ValueKey = GetKey();
                xmlReadEventArgs.Id = TextMd5;
                xmlReadEventArgs.Key = ValueKey;
                xmlReadEventArgs.Guid = ourGuid;
                xmlReadEventArgs.ReadType = XmlReadType.InnerText;
                xmlReadEventArgs.Value = reader.Value;
                xmlReadEventArgs.MD5 = TextMd5;

                // We found something so set the read flag.
                foundReadable = true;

                break;
              // Every other node type, including end tags and CDATA, produces no record.
              case XmlNodeType.None:
                break;
              case XmlNodeType.CDATA:
                break;
              case XmlNodeType.EntityReference:
                break;
              case XmlNodeType.Entity:
                break;
              case XmlNodeType.ProcessingInstruction:
                break;
              case XmlNodeType.Comment:
                break;
              case XmlNodeType.Document:
                break;
              case XmlNodeType.DocumentType:
                break;
              case XmlNodeType.DocumentFragment:
                break;
              case XmlNodeType.Notation:
                break;
              case XmlNodeType.Whitespace:
                break;
              case XmlNodeType.SignificantWhitespace:
                break;
              case XmlNodeType.EndElement:
                break;
              case XmlNodeType.EndEntity:
                break;
              case XmlNodeType.XmlDeclaration:
                break;
              default:
                break;
            }

            // Set the parent if one... has one.
            if (0 == reader.Depth)
            {
              // We are at level 0 so the parent is the file.
              xmlReadEventArgs.ParentId = fileMd5;
              xmlReadEventArgs.ParentKey = fileKey;
              xmlReadEventArgs.ParentGuid = fileGuid;
              xmlReadEventArgs.ParentValue = filePath;
              xmlReadEventArgs.FullyQualifiedParentValue = filePath;
              // Any depth-0 node is typed RootElement here, whatever type the switch chose.
              xmlReadEventArgs.ReadType = XmlReadType.RootElement;

              // For a root element, the stored value becomes the file path and the element name
              // joined by a dot, e.g. "data.xml.root".
              if (0 < idHolders.Count)
              {
                idHolders[reader.Depth].FullyQualifiedValue = xmlReadEventArgs.FullyQualifiedValue;
              }
            }
            else
            {
              // Reaching depth d means an element at depth d-1 has already stored its entry, so
              // these lookups read the nearest enclosing element.
              xmlReadEventArgs.ParentId = idHolders[reader.Depth - 1].MD5;
              xmlReadEventArgs.ParentKey = idHolders[reader.Depth - 1].Key;
              xmlReadEventArgs.ParentGuid = idHolders[reader.Depth - 1].Guid;
              xmlReadEventArgs.ParentValue = idHolders[reader.Depth - 1].Value;
              xmlReadEventArgs.FullyQualifiedParentValue = idHolders[reader.Depth - 1].FullyQualifiedValue;

              // Text records leave the entry at their depth alone, since no element at that depth
              // may have stored one.
              if (foundReadable && XmlReadType.InnerText != xmlReadEventArgs.ReadType)
              {
                idHolders[reader.Depth].FullyQualifiedValue = xmlReadEventArgs.FullyQualifiedValue;
              }
            }

            // Kept so the next node can tell how many levels were closed.
            previousDepth = reader.Depth;

            // Tell the repository about what we found.
            if (foundReadable && (!mStop))
            {
              // Handlers run on this thread, so a slow handler holds up the reading of this file.
              OnRead(xmlReadEventArgs);
            }

            foundReadable = false;
          }
          catch (Exception exception)
          {
            // A failure while building one node's record becomes an Error record tied to the file,
            // and reading continues with the next node.
            string message = String.Format("File \"{0}\" : {1}", filePath, exception.Message);
            xmlReadEventArgs = new XmlReadEventArgs();
            xmlReadEventArgs.Id = fileMd5;
            xmlReadEventArgs.Key = fileKey;
            xmlReadEventArgs.Guid = fileGuid;
            xmlReadEventArgs.MD5 = fileMd5;
            xmlReadEventArgs.Value = message;
            xmlReadEventArgs.ReadType = XmlReadType.Error;
            OnRead(xmlReadEventArgs);
          }
        }
      }
      catch (Exception exception)
      {
        // Exceptions thrown by reader.Read land here and end the file after an Error record. The
        // EOF record below is still raised unless the reader was stopped.
        string message = String.Format("File \"{0}\" : {1}", filePath, exception.Message);

        XmlReadEventArgs xmlReadEventArgs = new XmlReadEventArgs();
        xmlReadEventArgs.Id = fileMd5;
        xmlReadEventArgs.Key = fileKey;
        xmlReadEventArgs.Guid = fileGuid;
        xmlReadEventArgs.MD5 = fileMd5;
        xmlReadEventArgs.Value = message;
        xmlReadEventArgs.ReadType = XmlReadType.Error;
        OnRead(xmlReadEventArgs);
      }
      finally
      {
        // Closes the reader and its file whether reading ended normally, by a stop or by an error.
        reader.Close();
      }

      // Create an end-of-file record.
      if (!mStop)
      {
        XmlReadEventArgs xmlReadEventArgs = new XmlReadEventArgs();

        xmlReadEventArgs.Id = fileMd5;
        xmlReadEventArgs.Key = fileKey;
        xmlReadEventArgs.Guid = fileGuid;
        xmlReadEventArgs.MD5 = fileMd5;
        xmlReadEventArgs.Value = filePath;
        xmlReadEventArgs.ReadType = XmlReadType.EOF;
        OnRead(xmlReadEventArgs);
      }
    }

    #endregion Public Methods

    #region Private Methods

    /// <summary>
    /// Drains every unused key from the bag and gives them to the Repository in one call. Nothing
    /// is sent when the bag is empty or there is no Repository.
    /// </summary>
    private void ReturnKeys()
    {
      long key;

      if (null != Repository)
      {
        lock (mRepositoryLock)
        {
          List<long> keys = new List<long>();

          while (mKeysBag.TryTake(out key))
          {
            keys.Add(key);
          }

          if (0 < keys.Count)
          {
            Repository.SaveKeysToRecycle(keys);
          }
        }
      }
    }

    /// <summary>
    /// Loops until a key is taken. With no Repository, or once stopped with the pool empty, it
    /// returns 0; if the Repository returns no keys it keeps asking.
    /// </summary>
    private long GetKey()
    {
      long key;
      bool loop = true;

      do
      {
        if (mKeysBag.TryTake(out key))
        {
          loop = false;
        }
        else if (mStop || null == Repository)
        {
          loop = false;
        }
        else
        {
          // Another thread may take the new keys first, in which case the loop simply asks again.
          GetKeys();
        }
      }
      while (loop);

      return key;
    }

    /// <summary>
    /// Holds the lock so that only one thread talks to the Repository at a time. It passes 1000 to
    /// GetNextKeys and adds each returned key to the bag. A stop leaves the rest of the batch
    /// unadded.
    /// </summary>
    private void GetKeys()
    {
      if (null != Repository)
      {
        lock (mRepositoryLock)
        {

          IEnumerable<long> keys = Repository.GetNextKeys(1000, false);

          foreach (long key in keys)
          {
            if (mStop)
            {
              break;
            }

            mKeysBag.Add(key);
          }
        }
      }
    }

    /// <summary>
    /// Pool entry point. The finally returns the read slot even when Read throws, so waiting
    /// ReadAsync callers can proceed.
    /// </summary>
    private void WorkerThread(object state)
    {
      string filePath = (string)state;
      try
      {
        Read(filePath);
      }
      finally
      {
        mReadSlots.Release();
      }
    }

    /// <summary>
    /// Concatenates the first argument, the second argument, and then each attribute's name and
    /// value with no separators. Read passes the element name first.
    /// </summary>
    private string ElementWithAttributeName(string value, string name, Dictionary<string, string> attributes)
    {
      StringBuilder attribs = new StringBuilder();
      foreach (KeyValuePair<string, string> kvp in attributes)
      {
        attribs.Append(String.Format("{0}{1}", kvp.Key, kvp.Value));
      }
      return String.Format("{0}{1}{2}", value, name, attribs.ToString());
    }

    /// <summary>
    /// Joins hashData entries 0 through depth, each followed by the salt, then hashes the result.
    /// Every index in that range must be present, or the SortedDictionary indexer throws
    /// KeyNotFoundException.
    /// </summary>
    private string GetMd5Hash(int depth, int salt, SortedDictionary<int, string> hashData)
    {
      //Use optimized string builder.
      StringBuilder sb = new StringBuilder();
      for (int index = 0; index <= depth; index++)
      {
        sb.Append(hashData[index] + salt.ToString());
      }

      return GetMd5Hash(sb.ToString());
    }

    /// <summary>
    /// Encodes the text with Encoding.Default, hashes it, and returns the 16-byte MD5 as 32
    /// lowercase hex characters.
    /// </summary>
    private string GetMd5Hash(string input)
    {
      // Create an MD5 ID for the File.
      MD5 md5Hash = new MD5CryptoServiceProvider();
      byte[] data = md5Hash.ComputeHash(Encoding.Default.GetBytes(input));

      // Create a new Stringbuilder to collect the bytes and create a string.
      StringBuilder stringBuilder = new StringBuilder();

      // Loop through each byte of the hashed data and format each one as a string.
      for (int i = 0; i < data.Length; i++)
      {
        stringBuilder.Append(data[i].ToString("x2"));
      }

      return stringBuilder.ToString();
    }

    /// <summary>
    /// Walks the attributes, then moves back to the element, so the reader's Name, Value and Depth
    /// again describe the element afterwards. A stop leaves the dictionary partly filled.
    /// </summary>
    private Dictionary<string, string> GetAttributes(XmlReader reader)
    {
      Dictionary<string, string> attributes = new Dictionary<string, string>();

      // Get all of the attributes, if any.
      if (reader.HasAttributes)
      {
        reader.MoveToFirstAttribute();

        for (int i = 0; i < reader.AttributeCount; i++)
        {
          if (mStop)
          {
            break;
          }

          // Create an attribute record for this attribute.
          attributes.Add(reader.Name, reader.Value);
          reader.MoveToNextAttribute();
        }

        reader.MoveToElement();
      }

      return attributes;
    }
    #endregion

    /// <summary>
    /// Only hands the unused pooled keys back to the Repository.
    /// </summary>
    public void Dispose()
    {
      ReturnKeys();
    }
  }
}
