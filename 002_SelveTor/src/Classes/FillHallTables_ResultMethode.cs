/*
 * Carries a list of table items, a data table, an integer table type and a grid view together as
 * one object.
 */
using Android.Widget;
using SelveTor.Classes.DataItems;
using System.Collections.Generic;
using System.Data;

namespace SelveTor.Classes
{
    public class FillHallTables_ResultMethode
    {
        public List<TableItems> LstTableItems { get; set; }
        public DataTable TablesdtList { get; set; }
        public int Table_Type { get; set; }
        public GridView dgvList { get; set; }
    }
}
