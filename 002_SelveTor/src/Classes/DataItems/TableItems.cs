/*
 * Data holders for halls and their tables. Each TableItems links to a hall through HallId and
 * carries an int Status, customer name, factor fields, an Int64 Time, Hour_Minute and Date
 * strings, and TableInvoiceCount. Table numbers and factor ids are stored as strings.
 */
using System;

namespace SelveTor.Classes.DataItems
{
    public class HallItems
    {
        public Int64 Id { get; set; }
        public string Name { get; set; }
        public string Comment { get; set; }
    }
    public class TableItems
    {
        public Int64 Id { get; set; }
        public Int64 HallId { get; set; }
        public string Name { get; set; }
        public string Number { get; set; }
        public int Status { get; set; }
        public string CustomerName { get; set; }
        public string FactorId { get; set; }
        public string FactorNumber { get; set; }
        public Int64 Time { get; set; }
        public string Hour_Minute { get; set; }
        public string Date { get; set; }
        public int TableInvoiceCount { get; set; }
    }
}
