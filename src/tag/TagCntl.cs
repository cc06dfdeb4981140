/*
 * Converts tag sets between pipe-separated strings, dictionaries keyed by tag id text, checked
 * list view rows and Table_Tags rows in the database. Ids travel as strings joined with '|', so
 * "2|5" becomes a dictionary with keys "2" and "5" and back again. Display names are looked up one
 * id at a time through DBHandle.get_Tag_match_Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Using_sqlite.db;

namespace Using_sqlite.tag
{
    class TagCntl
    {
        static public Dictionary<string,int> get_ids_from_string(string tags)
        {
            Dictionary<string, int> tagid_dictionary = new Dictionary<string, int>();
            // Null or empty input gives an empty dictionary instead of one with a single empty
            // key.
            if(tags == null || tags.Equals(""))
            {
                return tagid_dictionary;
            }

            string[] elements = tags.Split('|');
            foreach(string elm in elements)
            {
                // Only the keys matter, and every value is 1. A repeated id such as "2|2" makes
                // Dictionary.Add throw.
                tagid_dictionary.Add(elm, 1);
            }
            return tagid_dictionary;
        }

        static public Dictionary<string, int> get_ids_from_listview(ListView view)
        {
            Dictionary<string, int> tagid_dictionary = new Dictionary<string, int>();

            for (int cnt=0; cnt<view.Items.Count;cnt=cnt+1){
                if (view.Items[cnt].Checked)
                {
                    // The second column of each checked row supplies the key; two checked rows
                    // with the same text make Add throw.
                    tagid_dictionary.Add(view.Items[cnt].SubItems[1].Text,1);
                }
            }

            return tagid_dictionary;
        }

        static public string get_string_from_ids(Dictionary<string, int> ids)
        {

            if(ids==null || ids.Count < 1)
            {
                return "";
            }
            
            // Joins the keys in the dictionary's enumeration order.
            string rval = string.Join("|", ids.Keys);

            return rval;

        }

        static public string get_stringID_by_targetid(long targetid)
        {
            List<Table_Tags> rslt = DBHandle.get_Table_Tags_list_by_targetid(targetid);

            // A target with no tag rows yields "", which the parsing methods here treat as no
            // tags.
            if(rslt.Count < 1)
            {
                return "";
            }

            string[] ids = new string[rslt.Count];

            for(int i=0; i < rslt.Count;i++)
            {
                ids[i] = rslt[i].tag_master_id.ToString();
            }

            string rval = string.Join("|", ids);

            return rval;
        }

        static public string get_string_by_targetid(long targetid)
        {
            List<Table_Tags> rslt = DBHandle.get_Table_Tags_list_by_targetid(targetid);

            if (rslt.Count < 1)
            {
                return "";
            }

            string[] ids = new string[rslt.Count];

            for (int i = 0; i < rslt.Count; i++)
            {
                // Turns each tag_master_id into its name, so the result lists names; the debit
                // form shows this string in its tag column.
                ids[i] = DBHandle.get_Tag_match_Id(rslt[i].tag_master_id.ToString());
            }

            string rval = string.Join("|", ids);

            return rval;
        }

        static public string get_string_from_stringID(string ids)
        {

            if (ids == null || ids.Equals(""))
            {
                return "";
            }

            string[] ids_array = ids.Split('|');

            List<string> lst = new List<string>();
            foreach (string elm in ids_array)
            {
                string name = DBHandle.get_Tag_match_Id(elm);
                // Ids with no name are dropped, so "2|9" with no name for 9 gives only the name of
                // 2.
                if (name != null)
                {
                    lst.Add(name);
                }
            }

            string[] tags = lst.ToArray();

            string rval = string.Join("|", tags);

            return rval;

        }

        static public void register_tag_info(long target, string ids)
        {
            if (ids == null || ids.Equals(""))
            {
                return;
            }

            string[] idsarray = ids.Split('|');

            foreach (string elm in idsarray)
            {
                // Each token must parse as an int, or Convert.ToInt32 throws. A repeated id
                // inserts a second row.
                Table_Tags tag = new Table_Tags(Convert.ToInt32(elm), target);
                DBHandle.insert(tag.make_insert_sql());
            }
        }
    }
}
