/*
 * Wraps a node holding a resizable collection of mod_bds10_drc_gain_data entries, and keeps a list
 * of per-entry wrappers matched to the node's entries by index. Initialize rebuilds the list from
 * the node's current count. The count setter, Insert and RemoveAt each change the node first and
 * then mirror the change in the list.
 */
namespace bds_1_0
{
   public class chromatix_bds10_coreTypeClass
   {
       protected RalnoZa.Parameter m_parameter;

       /// <summary>
       /// Wrapper i wraps entry i of the node's collection for as long as changes go through this
       /// class.
       /// </summary>
       private System.Collections.Generic.List<mod_bds10_drc_gain_dataTypeClass> mod_bds10_drc_gain_dataList;

       public chromatix_bds10_coreTypeClass(RalnoZa.Parameter parameter = null)
       {
           m_parameter = null;
           if (parameter != null)
           {
               Initialize(parameter);
           }
       }
       public RalnoZa.Parameter Parameter
       {
           get
           {
               return m_parameter;
           }
       
           set
           {
               Initialize(value);
           }
       }
       public event System.EventHandler Modified;
       private void Initialize(RalnoZa.Parameter parameter) 
       {
           if (m_parameter != null)
           {
               m_parameter.Modified -= HeaderObject_Modified;
           }
           m_parameter = parameter;        
           mod_bds10_drc_gain_dataList = new System.Collections.Generic.List<mod_bds10_drc_gain_dataTypeClass>();        

           // Assigning the count runs the setter, which fills the fresh list with one wrapper per
           // existing entry. If the node is absent the setter, whose indexer lookup needs the node,
           // is skipped.
           if (m_parameter.Find("mod_bds10_drc_gain_data") != null) mod_bds10_drc_gain_dataCount = (uint)m_parameter.Find("mod_bds10_drc_gain_data").Count;
           m_parameter.Modified += HeaderObject_Modified;        
       }
       private void HeaderObject_Modified(object sender, System.EventArgs e)
       {
           if (Modified != null)
           {
               Modified(this, new System.EventArgs());
           }
       }      
       /// <summary>
       /// The getter reports the list's size, not the node's; the two match only while edits go
       /// through this class.
       /// </summary>
       public uint mod_bds10_drc_gain_dataCount
       {
           get
           {
               return (uint)mod_bds10_drc_gain_dataList.Count;
           }
       
           // Resizes the node, then trims or extends the list to whatever count the node reports.
           // For example, with a list of 3, a value of 5 adds wrappers for entries 3 and 4, while
           // a value of 1 removes the last two. Surviving wrappers are kept rather than rebuilt.
           set
           {
               RalnoZa.Parameter helper = m_parameter["mod_bds10_drc_gain_data"];
               helper.Count = (int)value;
               while (mod_bds10_drc_gain_dataList.Count > helper.Count) 
               {
                   mod_bds10_drc_gain_dataList.RemoveAt(mod_bds10_drc_gain_dataList.Count - 1);
               }
               while (mod_bds10_drc_gain_dataList.Count < helper.Count) 
               {
                   mod_bds10_drc_gain_dataList.Add(new mod_bds10_drc_gain_dataTypeClass(helper[mod_bds10_drc_gain_dataList.Count]));
               }
           }
       }

       /// <summary>
       /// Returns a new array on each get, so replacing its elements leaves the list untouched, but
       /// the elements are the same wrapper objects.
       /// </summary>
       public mod_bds10_drc_gain_dataTypeClass[] mod_bds10_drc_gain_data
       {
           get
           {
               return mod_bds10_drc_gain_dataList.ToArray();
           }
       }

       /// <summary>
       /// The node is changed first, so if it rejects the index the list is left as it was. The new
       /// wrapper wraps the entry now at that index, and later wrappers shift up by one.
       /// </summary>
       public void mod_bds10_drc_gain_dataInsert(int index)
       {
           RalnoZa.Parameter helper = m_parameter["mod_bds10_drc_gain_data"];
           helper.Insert(index);   
           mod_bds10_drc_gain_dataList.Insert(index, new mod_bds10_drc_gain_dataTypeClass(helper[index]));
       }
       public void mod_bds10_drc_gain_dataRemoveAt(int index)
       {
           m_parameter["mod_bds10_drc_gain_data"].RemoveAt(index);   
           mod_bds10_drc_gain_dataList.RemoveAt(index);
       }
   }
}
