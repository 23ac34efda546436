namespace Aldario.Common.CsvFile
{
	using System;
	using System.Collections.Generic;
	using System.IO;

	/// <summary>
	/// Class for reading-writing csv files.
	/// </summary>
	public class CsvFile
	{
		/// <summary>
		/// List of csv rows.
		/// </summary>
		public List<CsvRow> Rows { get; } = new List<CsvRow>();

		/// <summary>
		/// Create default instance of csv file.
		/// </summary>
		public CsvFile() { }

		/// <summary>
		/// Create instance of csv file and read content of file.
		/// </summary>
		/// <param name="fileName">File name with path.</param>
		/// <param name="separator">Char used as cell separator.</param>
		public CsvFile(string fileName, char separator) : this()
			=> this.ReadContent(fileName, separator);

		/// <summary>
		/// Create instance of csv file and read content of stream.
		/// </summary>
		/// <param name="stream">Stream that contains data.</param>
		/// <param name="separator">Char used as cell separator.</param>
		public CsvFile(Stream stream, char separator) : this()
			=> this.ReadContent(stream, separator);

		/// <summary>
		/// Get row from csv file.
		/// </summary>
		/// <param name="row">int value of row.</param>
		/// <returns>Instance of <see cref="CsvRow"/>.</returns>
		public CsvRow this[int row] => this.Rows[row];

		/// <summary>
		/// Read the content of csv file.
		/// </summary>
		/// <param name="fileName">Full file name with path.</param>
		/// <param name="separator">Separator character like ';' or ','.</param>
		public void ReadContent(string fileName, char separator)
		{
			// The file must already exist; FileMode.Open throws if it does not.
			using (var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
			{
				this.ReadContent(fs, separator);
			}
		}

		/// <summary>
		/// Read the content of csv file.
		/// </summary>
		/// <param name="stream">Stream that contains data.</param>
		/// <param name="separator">Separator character like ';' or ','.</param>
		public void ReadContent(Stream stream, char separator)
		{
			// Disposing the reader also closes the caller's stream, so the stream cannot be reused
			// after this call.
			using (var sr = new StreamReader(stream))
			{
				// Rows are appended to the existing list, so reading twice keeps the earlier rows
				// as well.
				while (!sr.EndOfStream)
				{
					var line = sr.ReadLine();
					if (line != null)
					{
						// Split keeps empty cells, so a line ending with the separator gets an
						// extra empty last cell, e.g. "a;b;" gives "a", "b", "".
						this.Rows.Add(new CsvRow(line.Split(separator)));
					}
				}
			}
		}

		/// <summary>
		/// Write the content to file.
		/// </summary>
		/// <param name="fileName">File name with path.</param>
		/// <param name="separator">Separator character like ';' or ','.</param>
		public void Write(string fileName, char separator)
		{
			// FileMode.Create overwrites an existing file and truncates its old content.
			using (var fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
			{
				this.Write(fs, separator);
			}
		}

		/// <summary>
		/// Write the content to stream.
		/// </summary>
		/// <param name="stream">Stream that contains data.</param>
		/// <param name="separator">Separator character like ';' or ','.</param>
		public void Write(Stream stream, char separator)
		{
			// Disposing the writer flushes buffered text and closes the caller's stream.
			using (var sw = new StreamWriter(stream))
			{
				foreach (var row in this.Rows)
				{
					// Each line ends with the separator, so reading it back adds one empty cell
					// per row.
					sw.WriteLine(row.GetLine(separator));
				}
			}
		}
	}
}
