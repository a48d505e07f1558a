/*
 * Builds an in-memory table that pairs typed emoticon codes with an EmotEnum value and an image
 * file name, and answers lookups against it. The constructor creates an empty list and InitTable
 * fills it with a fixed set of entries, so InitTable must run before Count, Get or
 * GetImageNameByEmot return anything useful. Many codes share one EmotEnum value and image, for
 * example ":-)" and ":)". Lookups read the list by position, so the order in which entries are
 * added shows through Get and decides which entry GetImageNameByEmot reads first.
 */
using System.Collections.Generic;
using RennoZa.GarsaRo.Chat.Helpers;

namespace PoCommon
{
    /// <summary>
    /// Holds no state besides the table, and each instance owns its own list, so two instances that
    /// are filled separately hold separate copies of every entry.
    /// </summary>
    class EmoticonDict
    {
        /// <summary>
        /// Public and mutable, so callers can add or remove entries directly; Count and Get read
        /// this same list, so such changes show up in every later lookup.
        /// </summary>
        public List<EmoticonMapItem> EmoticonTable;
        /// <summary>
        /// After construction the table is empty: Count returns 0, Get throws for any index, and
        /// GetImageNameByEmot returns an empty string.
        /// </summary>
        public EmoticonDict()
        {
            EmoticonTable = new List<EmoticonMapItem>();
        }

        /// <summary>
        /// Appends 106 entries in a fixed order without clearing the list first, so a second call
        /// leaves each entry in the table twice and Count then returns 212. Most emoticons get
        /// several codes, such as with and without a nose hyphen, in upper and lower case, or as a
        /// bracketed word like "&lt;hearts&gt;" beside "&lt;3". Codes that end with a shorter code
        /// are added before it, for example "&gt;:o" before ":o" and "&gt;:-)" before ":-)".
        /// </summary>
        public void InitTable()
        {
            EmoticonTable.Add(new EmoticonMapItem("<lol>", EmotEnum.em01, "emoticon_01.png"));
            EmoticonTable.Add(new EmoticonMapItem("<LOL>", EmotEnum.em01, "emoticon_01.png"));
            EmoticonTable.Add(new EmoticonMapItem(";-)", EmotEnum.em02, "emoticon_02.png"));
            EmoticonTable.Add(new EmoticonMapItem(";)", EmotEnum.em02, "emoticon_02.png"));
            EmoticonTable.Add(new EmoticonMapItem("8-)", EmotEnum.em03, "emoticon_03.png"));
            EmoticonTable.Add(new EmoticonMapItem("8)", EmotEnum.em03, "emoticon_03.png"));
            EmoticonTable.Add(new EmoticonMapItem("<bigeyes>", EmotEnum.em03, "emoticon_03.png"));
            EmoticonTable.Add(new EmoticonMapItem(";-P", EmotEnum.em04, "emoticon_04.png"));
            EmoticonTable.Add(new EmoticonMapItem(";P", EmotEnum.em04, "emoticon_04.png"));
            EmoticonTable.Add(new EmoticonMapItem(";-p", EmotEnum.em04, "emoticon_04.png"));
            EmoticonTable.Add(new EmoticonMapItem(";p", EmotEnum.em04, "emoticon_04.png"));
            EmoticonTable.Add(new EmoticonMapItem(";-D", EmotEnum.em05, "emoticon_05.png"));
            EmoticonTable.Add(new EmoticonMapItem(";D", EmotEnum.em05, "emoticon_05.png"));
            EmoticonTable.Add(new EmoticonMapItem(";-d", EmotEnum.em05, "emoticon_05.png"));
            EmoticonTable.Add(new EmoticonMapItem(";d", EmotEnum.em05, "emoticon_05.png"));
            EmoticonTable.Add(new EmoticonMapItem("B-|", EmotEnum.em06, "emoticon_06.png"));
            EmoticonTable.Add(new EmoticonMapItem("B|", EmotEnum.em06, "emoticon_06.png"));
            EmoticonTable.Add(new EmoticonMapItem("B-D", EmotEnum.em07, "emoticon_07.png"));
            EmoticonTable.Add(new EmoticonMapItem("BD", EmotEnum.em07, "emoticon_07.png"));
            // Each em16 code ends with an em08 code (">:o" ends with ":o"), and this group sits
            // ahead of the em08 group that follows it.
            EmoticonTable.Add(new EmoticonMapItem(">:o", EmotEnum.em16, "emoticon_16.png"));
            EmoticonTable.Add(new EmoticonMapItem(">:-o", EmotEnum.em16, "emoticon_16.png"));
            EmoticonTable.Add(new EmoticonMapItem(">:O", EmotEnum.em16, "emoticon_16.png"));
            EmoticonTable.Add(new EmoticonMapItem(">:-O", EmotEnum.em16, "emoticon_16.png"));
            EmoticonTable.Add(new EmoticonMapItem(":-o", EmotEnum.em08, "emoticon_08.png"));
            EmoticonTable.Add(new EmoticonMapItem(":o", EmotEnum.em08, "emoticon_08.png"));
            EmoticonTable.Add(new EmoticonMapItem(":-O", EmotEnum.em08, "emoticon_08.png"));
            EmoticonTable.Add(new EmoticonMapItem(":O", EmotEnum.em08, "emoticon_08.png"));
            EmoticonTable.Add(new EmoticonMapItem("O.o", EmotEnum.em09, "emoticon_09.png"));
            EmoticonTable.Add(new EmoticonMapItem("o.O", EmotEnum.em09, "emoticon_09.png"));
            EmoticonTable.Add(new EmoticonMapItem("X-D", EmotEnum.em10, "emoticon_10.png"));
            EmoticonTable.Add(new EmoticonMapItem("XD", EmotEnum.em10, "emoticon_10.png"));
            EmoticonTable.Add(new EmoticonMapItem("x-D", EmotEnum.em10, "emoticon_10.png"));
            EmoticonTable.Add(new EmoticonMapItem("xD", EmotEnum.em10, "emoticon_10.png"));
            EmoticonTable.Add(new EmoticonMapItem(":-*", EmotEnum.em11, "emoticon_11.png"));
            EmoticonTable.Add(new EmoticonMapItem(":*", EmotEnum.em11, "emoticon_11.png"));
            EmoticonTable.Add(new EmoticonMapItem(":-@", EmotEnum.em12, "emoticon_12.png"));
            EmoticonTable.Add(new EmoticonMapItem(":@", EmotEnum.em12, "emoticon_12.png"));
            EmoticonTable.Add(new EmoticonMapItem("<love>", EmotEnum.em13, "emoticon_13.png"));
            EmoticonTable.Add(new EmoticonMapItem("($)", EmotEnum.em14, "emoticon_14.png"));
            EmoticonTable.Add(new EmoticonMapItem("<dollars>", EmotEnum.em14, "emoticon_14.png"));
            EmoticonTable.Add(new EmoticonMapItem("(*)", EmotEnum.em15, "emoticon_15.png"));
            EmoticonTable.Add(new EmoticonMapItem("<stars>", EmotEnum.em15, "emoticon_15.png"));
            EmoticonTable.Add(new EmoticonMapItem("B->", EmotEnum.em17, "emoticon_17.png"));
            EmoticonTable.Add(new EmoticonMapItem("B>", EmotEnum.em17, "emoticon_17.png"));
            EmoticonTable.Add(new EmoticonMapItem("=P", EmotEnum.em18, "emoticon_18.png"));
            EmoticonTable.Add(new EmoticonMapItem("=p", EmotEnum.em18, "emoticon_18.png"));
            EmoticonTable.Add(new EmoticonMapItem("<3", EmotEnum.em19, "emoticon_19.png"));
            EmoticonTable.Add(new EmoticonMapItem("<hearts>", EmotEnum.em19, "emoticon_19.png"));
            // Both ">:-)" and "O:-)" end with ":-)", and both the em27 and em45 groups come before
            // the em20 group.
            EmoticonTable.Add(new EmoticonMapItem(">:-)", EmotEnum.em27, "emoticon_27.png"));
            EmoticonTable.Add(new EmoticonMapItem(">:)", EmotEnum.em27, "emoticon_27.png"));
            EmoticonTable.Add(new EmoticonMapItem("O:-)", EmotEnum.em45, "emoticon_45.png"));
            EmoticonTable.Add(new EmoticonMapItem("O:)", EmotEnum.em45, "emoticon_45.png"));
            EmoticonTable.Add(new EmoticonMapItem(":-)", EmotEnum.em20, "emoticon_20.png"));
            EmoticonTable.Add(new EmoticonMapItem(":)", EmotEnum.em20, "emoticon_20.png"));
            EmoticonTable.Add(new EmoticonMapItem("<omg>", EmotEnum.em21, "emoticon_21.png"));
            EmoticonTable.Add(new EmoticonMapItem(":-(", EmotEnum.em22, "emoticon_22.png"));
            EmoticonTable.Add(new EmoticonMapItem(":(", EmotEnum.em22, "emoticon_22.png"));
            EmoticonTable.Add(new EmoticonMapItem("<smoking>", EmotEnum.em23, "emoticon_23.png"));
            EmoticonTable.Add(new EmoticonMapItem(":'-(", EmotEnum.em24, "emoticon_24.png"));
            EmoticonTable.Add(new EmoticonMapItem(":'(", EmotEnum.em24, "emoticon_24.png"));
            EmoticonTable.Add(new EmoticonMapItem(":-x", EmotEnum.em25, "emoticon_25.png"));
            EmoticonTable.Add(new EmoticonMapItem(":x", EmotEnum.em25, "emoticon_25.png"));
            EmoticonTable.Add(new EmoticonMapItem(":-X", EmotEnum.em25, "emoticon_25.png"));
            EmoticonTable.Add(new EmoticonMapItem(":X", EmotEnum.em25, "emoticon_25.png"));
            EmoticonTable.Add(new EmoticonMapItem("=D", EmotEnum.em26, "emoticon_26.png"));
            EmoticonTable.Add(new EmoticonMapItem(":-|", EmotEnum.em28, "emoticon_28.png"));
            EmoticonTable.Add(new EmoticonMapItem(":|", EmotEnum.em28, "emoticon_28.png"));
            EmoticonTable.Add(new EmoticonMapItem(":-P", EmotEnum.em29, "emoticon_29.png"));
            EmoticonTable.Add(new EmoticonMapItem(":P", EmotEnum.em29, "emoticon_29.png"));
            EmoticonTable.Add(new EmoticonMapItem(":-p", EmotEnum.em29, "emoticon_29.png"));
            EmoticonTable.Add(new EmoticonMapItem(":p", EmotEnum.em29, "emoticon_29.png"));
            EmoticonTable.Add(new EmoticonMapItem("8-*", EmotEnum.em30, "emoticon_30.png"));
            EmoticonTable.Add(new EmoticonMapItem("8*", EmotEnum.em30, "emoticon_30.png"));
            EmoticonTable.Add(new EmoticonMapItem("<search>", EmotEnum.em31, "emoticon_31.png"));
            EmoticonTable.Add(new EmoticonMapItem("B-)", EmotEnum.em32, "emoticon_32.png"));
            EmoticonTable.Add(new EmoticonMapItem("B)", EmotEnum.em32, "emoticon_32.png"));
            EmoticonTable.Add(new EmoticonMapItem(":-<", EmotEnum.em33, "emoticon_33.png"));
            EmoticonTable.Add(new EmoticonMapItem(":<", EmotEnum.em33, "emoticon_33.png"));
            // ">:-D" ends with ":-D", and this em34 group sits just ahead of the em35 group.
            EmoticonTable.Add(new EmoticonMapItem(">:-D", EmotEnum.em34, "emoticon_34.png"));
            EmoticonTable.Add(new EmoticonMapItem(">:D", EmotEnum.em34, "emoticon_34.png"));
            EmoticonTable.Add(new EmoticonMapItem(":-D", EmotEnum.em35, "emoticon_35.png"));
            EmoticonTable.Add(new EmoticonMapItem(":D", EmotEnum.em35, "emoticon_35.png"));
            EmoticonTable.Add(new EmoticonMapItem("<ayfkm>", EmotEnum.em36, "emoticon_36.png"));
            EmoticonTable.Add(new EmoticonMapItem("$-D", EmotEnum.em37, "emoticon_37.png"));
            EmoticonTable.Add(new EmoticonMapItem("$D", EmotEnum.em37, "emoticon_37.png"));
            EmoticonTable.Add(new EmoticonMapItem("|-O", EmotEnum.em38, "emoticon_38.png"));
            EmoticonTable.Add(new EmoticonMapItem("|O", EmotEnum.em38, "emoticon_38.png"));
            EmoticonTable.Add(new EmoticonMapItem("<tired>", EmotEnum.em38, "emoticon_38.png"));
            EmoticonTable.Add(new EmoticonMapItem(":->", EmotEnum.em39, "emoticon_39.png"));
            EmoticonTable.Add(new EmoticonMapItem(":>", EmotEnum.em39, "emoticon_39.png"));
            EmoticonTable.Add(new EmoticonMapItem("<mustache>", EmotEnum.em40, "emoticon_40.png"));
            EmoticonTable.Add(new EmoticonMapItem("<mustage>", EmotEnum.em40, "emoticon_40.png"));
            EmoticonTable.Add(new EmoticonMapItem("<santa>", EmotEnum.em41, "emoticon_41.png"));
            EmoticonTable.Add(new EmoticonMapItem("x_x", EmotEnum.em42, "emoticon_42.png"));
            EmoticonTable.Add(new EmoticonMapItem("<dead>", EmotEnum.em42, "emoticon_42.png"));
            EmoticonTable.Add(new EmoticonMapItem("<reindeer>", EmotEnum.em43, "emoticon_43.png"));
            EmoticonTable.Add(new EmoticonMapItem(":-F", EmotEnum.em44, "emoticon_44.png"));
            EmoticonTable.Add(new EmoticonMapItem(":F", EmotEnum.em44, "emoticon_44.png"));
            EmoticonTable.Add(new EmoticonMapItem("<sweat>", EmotEnum.em46, "emoticon_46.png"));
            EmoticonTable.Add(new EmoticonMapItem(":-]", EmotEnum.em47, "emoticon_47.png"));
            EmoticonTable.Add(new EmoticonMapItem(":]", EmotEnum.em47, "emoticon_47.png"));
            EmoticonTable.Add(new EmoticonMapItem("<clover>", EmotEnum.em48, "emoticon_48.png"));
            EmoticonTable.Add(new EmoticonMapItem("<sun>", EmotEnum.em49, "emoticon_49.png"));
            EmoticonTable.Add(new EmoticonMapItem("<flower>", EmotEnum.em50, "emoticon_50.png"));
            EmoticonTable.Add(new EmoticonMapItem("<bear>", EmotEnum.em51, "emoticon_51.png"));
            EmoticonTable.Add(new EmoticonMapItem("<clown>", EmotEnum.em52, "emoticon_52.png"));
        }

        /// <summary>
        /// Returns the live entry count, 0 before InitTable and 106 after one call; it bounds Get,
        /// whose valid indices run from 0 to Count() - 1.
        /// </summary>
        public int Count()
        {
            return EmoticonTable.Count;
        }

        /// <summary>
        /// Indexes the list directly, so an index below 0 or at or past Count() throws
        /// ArgumentOutOfRangeException. With the table filled once, Get(0) is the "&lt;lol&gt;"
        /// entry and Get(105) is the "&lt;clown&gt;" entry.
        /// </summary>
        public EmoticonMapItem Get(int index)
        {
            return EmoticonTable[index];
        }

        /// <summary>
        /// Scans from index 0 and returns the image name of the first entry whose Emot() equals the
        /// argument, so cost grows with the table and later entries with the same value are never
        /// read. For em03 the entries "8-)", "8)" and "&lt;bigeyes&gt;" all carry
        /// "emoticon_03.png"; the scan stops at index 4, the "8-)" entry.
        /// </summary>
        public string GetImageNameByEmot(EmotEnum emotEnum)
        {
            for (int i = 0; i < EmoticonTable.Count; i ++)
            {
                // Compares only the EmotEnum value and never the code text. Which code matches
                // first does not change the result as long as all codes for a value share one
                // image name, as every group added in InitTable does.
                if (EmoticonTable[i].Emot() == emotEnum)
                {
                    return EmoticonTable[i].ImageName();
                }
            }
            // Reached when no entry carries the value, including every call made before InitTable,
            // so callers get an empty string rather than null or an exception.
            return "";
        }
    }
}
