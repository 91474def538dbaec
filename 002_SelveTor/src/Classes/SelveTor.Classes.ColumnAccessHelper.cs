/*
 * Decides whether a column may be shown for a table. It finds the first Params.UserColumns entry
 * with that table id and checks its delimited name list; when the data is missing or empty, the
 * column is hidden.
 */
using System;
using System.Linq;

namespace SelveTor.Classes
{
    public static class ColumnAccessHelper
    {
        public static bool CanShowColumn(int tableId, string columnName)
        {
            if (Params.UserColumns == null || Params.UserColumns.Length == 0)
                return false;

            var currentTable = Params.UserColumns
                .FirstOrDefault(c => c.TableId == tableId);

            if (currentTable == null || string.IsNullOrWhiteSpace(currentTable.ColumnNames))
                return false;

            // Hyphen, comma and semicolon all act as separators, so "Price, Count;Tax" becomes
            // Price, Count and Tax.
            var columns = currentTable.ColumnNames
                .Split(new[] { '-', ',', ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => x.Trim())
                .Where(x => x.Length > 0)
                .ToList();

            // The comparison trims and ignores case, so " price" matches Price; a null columnName
            // never matches.
            return columns.Any(c => string.Equals(c?.Trim(), columnName?.Trim(), StringComparison.OrdinalIgnoreCase));
            
        }


    }
}
