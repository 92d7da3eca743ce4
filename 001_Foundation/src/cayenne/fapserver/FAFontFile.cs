/*
 * Adds raw file bytes to the inherited font file data, and packs the bytes of many font files into
 * one string and back. Each record is the gid right-aligned in 128 characters, a colon, the
 * payload length as 12 digits, and then the Base64 payload, so a header is 141 characters when the
 * gid fits in 128. LoadFileBytes fills FileBytes from disk and serializeBase64FileBytes encodes
 * FileBytes. deserializeBase64FileBytes matches each record to an object by gid and stores the
 * result under the keys fileBytes and fileBytesBase64.
 */
using System;
using System.Collections.Generic;
using System.Text;
using dradetec.foundation;
using dradetec.eof;
using dradetec.xml;
using System.IO;

namespace cayenne.fapserver
{
    public class FAFontFile : cayenne.fapserver.auto._FAFontFile
    {
        public byte[] FileBytes { get; set; }

        public FAFontFile()
        {
        }

        /// <summary>
        /// Reads the string record by record. It takes the 141-character header, trims the padding
        /// off the gid, reads exactly the stated number of payload characters and moves past them.
        /// For example, a 4-character payload has the length field 000000000004, so the next header
        /// starts 145 characters after the current one.
        /// </summary>
        public static void deserializeBase64FileBytes(DRADETECArray inFontFiles, string base64)
        {
            int metaLen = 141;
            int maxIndex = base64.Length;
            int index = 0;
            List<cayenne.fapserver.FAFontFile> fontFiles = new List<cayenne.fapserver.FAFontFile>();

            for (int i = 0; i < inFontFiles.count(); ++i)
            {
                FAFontFile fontFile = (FAFontFile)inFontFiles.objectAtIndex(i);
                fontFiles.Add(fontFile);
            }

            while (index < maxIndex)
            {
                string meta = base64.Substring(index, metaLen);
                string[] kv = meta.Split(':');
                string payload_gid = kv[0].Trim();
                int payload_length = Convert.ToInt32(kv[1]);

                // Every gid in the string must belong to one of inFontFiles; otherwise Find
                // returns null here.
                FAFontFile fontFile = fontFiles.Find(candidate => candidate.gid == payload_gid);

                index += metaLen;
                string payload = base64.Substring(index, payload_length);
                string b64 = payload.Length > 0 ? payload : String.Empty;
                
                DRADETECData data = new DRADETECData(Base64.decode(b64));
                // set in-memory value to fontFile object
                fontFile.setValueForKey(data, "fileBytes");
                fontFile.setValueForKey(b64, "fileBytesBase64");

                index += payload_length;
            }
        }

        public static String serializeBase64FileBytes(DRADETECArray inFontFiles)
        {
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < inFontFiles.count(); ++i)
            {
                FAFontFile fontFile = (FAFontFile)inFontFiles.objectAtIndex(i);

                string b64 = Base64.encodeToString(fontFile.FileBytes, false);

                string payload = !String.IsNullOrEmpty(b64) ? b64 : String.Empty;
                // A null or empty encoding gives the length field 000000000000 and no payload,
                // which deserialization reads back as an empty payload.
                int payloadLength = payload.Length;

                // fontFileGID.length ... 128
                sb.AppendFormat("{0,128}:{1:D12}{2}", fontFile.gid, payloadLength, payload);
            }

            return sb.ToString();
        }

        public void LoadFileBytes(string libraryPath)
        {
            // fileName comes from the inherited data; File.ReadAllBytes throws if the file is
            // missing.
            string path = Path.Combine(libraryPath, fileName);
            this.FileBytes = File.ReadAllBytes(path);
        }

        /// <summary>
        /// Checks the extension without regard to case: Font.TTF and a.otf pass, while a.woff or a
        /// name without an extension gives false.
        /// </summary>
        public bool isCompatibleToPlatform()
        {

            String extension = Path.GetExtension(fileName);

            if (extension != null)
            {
                if (String.Compare(extension, ".TTF", true) == 0 || String.Compare(extension, ".OTF", true) == 0)
                {
                    return true;
                }
            }

            return false;
        }

    }
}
