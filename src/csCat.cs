/*
 * A named entry whose ArrayList is created by the constructor, and a derived entry adding three
 * string fields that start empty.
 */
using System.Collections;


namespace SelteRio
{
    public class csCat
    {
        public string m_name = "";
        public ArrayList m_list = null;

        public csCat()
        {
            m_list = new ArrayList();
        }
    }
    
    public class csProd : csCat
    {
        public string m_descript = "";
        public string m_value = "";
        public string m_noRead = "";
         
        public csProd():base()
        {

        }

    }
}
