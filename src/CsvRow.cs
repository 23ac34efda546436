namespace Aldario.Common.CsvFile
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Store the row items.
	/// </summary>
	public class CsvRow
	{
		/// <summary>
		/// Create new instance of <see cref="CsvRow"/>.
		/// </summary>
		/// <param name="items">Item list - one item is one cell in row.</param>
		public CsvRow(params string[] items)
			=> this.Items = new List<string>(items);

		/// <summary>
		/// Create new instance of <see cref="CsvRow"/>.
		/// </summary>
		/// <param name="items">Item list - one item is one cell in row.</param>
		public CsvRow(params object[] items)
			=> this.Items = new List<string>(Array.ConvertAll(items, o => o.ToString()));

		/// <summary>
		/// Item list.
		/// </summary>
		public IList<string> Items { get; }

		/// <summary>
		/// Get row value by column number.
		/// </summary>
		/// <param name="column">Column number.</param>
		/// <returns>Cell value.</returns>
		public string this[int column] => this.Items[column];

		/// <summary>
		/// Read the row data with separator char (last item of string must be separator char too).
		/// </summary>
		/// <param name="separator">Separator character like ';' or ','.</param>
		/// <returns>Csv string.</returns>
		public string GetLine(char separator)
		{
			// An empty row gives an empty string.
			var line = string.Empty;
			for (var i = 0; i < this.Items.Count; i++)
			{
				// A separator follows every cell, including the last, e.g. cells "a" and "b" with
				// ';' give "a;b;".
				line += this[i] + separator;
			}

			return line;
		}
	}
}
