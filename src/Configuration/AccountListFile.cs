/*
 * Keeps an AccountList in memory and moves it to and from an XML file with XmlSerializer. Save
 * first creates and initializes a new list if none is held. Load replaces Data with what the file
 * holds. The count and name accessors read Data directly, so CreateNew or Load must run before
 * them.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Configuration
{
    class AccountListFile
    {
        public AccountList Data;


        public AccountListFile() :
            base()
        {
        }

        public void CreateNew()
        {
            Data = new AccountList();
            Data.Initialize();
        }

        public void Save(String path)
        {
            if (Data == null)
            {
                // Without this, Save would serialize a null reference instead of an initialized
                // list.
                CreateNew();
            }
            XmlSerializer serializer = new XmlSerializer(typeof(AccountList));
            // StreamWriter overwrites any existing file at path.
            TextWriter writer = new StreamWriter(path);
            serializer.Serialize(writer, Data);
            writer.Close();

        }

        public void Load(String path)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(AccountList));
            TextReader reader = new StreamReader(path);
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            // Documents with a DTD are rejected, and with no resolver no external resources are
            // fetched while reading.
            readerSettings.DtdProcessing = DtdProcessing.Prohibit;
            readerSettings.XmlResolver = null;
            XmlReader xmlReader = XmlReader.Create(reader, readerSettings);
            Data =
                (AccountList)serializer.Deserialize(xmlReader);
            reader.Close();
        }

        public Int32 GetAccountCount()
        {
            return Data.GetCount();
        }

        public String GetAccountName(Int32 index)
        {
            return Data.GetAccount(index).GetName();
        }

    }
}
