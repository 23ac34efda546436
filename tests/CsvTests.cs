namespace CsvTests
{
	using System;
	using System.IO;
	using System.Text;
	using Aldario.Common.CsvFile;
	using Xunit;

	/// <summary>
	/// Tests of reading and writing csv files and rows.
	/// </summary>
	public sealed class CsvTests : IDisposable
	{
		private static readonly string NL = Environment.NewLine;

		private readonly string fileName = Path.GetTempFileName();

		/// <summary>
		/// Deletes the temp file.
		/// </summary>
		public void Dispose() => File.Delete(this.fileName);

		/// <summary>
		/// Reads cells from a file; a second read appends its rows.
		/// </summary>
		[Fact]
		public void ReadsFileAndAppendsOnSecondRead()
		{
			File.WriteAllText(this.fileName, "a;b" + NL + "c;d" + NL);
			var csv = new CsvFile(this.fileName, ';');
			Assert.Equal(2, csv.Rows.Count);
			Assert.Equal("d", csv[1][1]);

			csv.ReadContent(this.fileName, ';');
			Assert.Equal(4, csv.Rows.Count);
			Assert.Equal("c", csv[3][0]);
		}

		/// <summary>
		/// Reads cells from a stream, keeping empty cells and the empty last cell after a trailing separator.
		/// </summary>
		[Fact]
		public void ReadsStreamKeepingEmptyCells()
		{
			var csv = new CsvFile(new MemoryStream(Encoding.UTF8.GetBytes("a,,b," + NL + "c")), ',');
			Assert.Equal(new[] { "a", "", "b", "" }, csv[0].Items);
			Assert.Equal(new[] { "c" }, csv[1].Items);
		}

		/// <summary>
		/// A missing file throws.
		/// </summary>
		[Fact]
		public void MissingFileThrows()
			=> Assert.Throws<FileNotFoundException>(
				() => new CsvFile(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()), ';'));

		/// <summary>
		/// Rows built from strings and from objects give their cells.
		/// </summary>
		[Fact]
		public void BuildsRows()
		{
			var csv = new CsvFile();
			csv.Rows.Add(new CsvRow("a", "b"));
			csv.Rows.Add(new CsvRow("x", 1, true));
			Assert.Equal("b", csv[0][1]);
			Assert.Equal(new[] { "x", "1", "True" }, csv[1].Items);
		}

		/// <summary>
		/// A row's line has a separator after every cell; an empty row gives an empty line.
		/// </summary>
		[Fact]
		public void GetsLine()
		{
			Assert.Equal("a;b;", new CsvRow("a", "b").GetLine(';'));
			Assert.Equal(string.Empty, new CsvRow().GetLine(';'));
		}

		/// <summary>
		/// Writing to a file replaces a longer old content.
		/// </summary>
		[Fact]
		public void WritesFileOverLongerContent()
		{
			File.WriteAllText(this.fileName, "old;longer;content;" + NL + "more;" + NL);
			var csv = new CsvFile();
			csv.Rows.Add(new CsvRow("a", "b"));
			csv.Write(this.fileName, ';');
			Assert.Equal("a;b;" + NL, File.ReadAllText(this.fileName));
		}

		/// <summary>
		/// Writing to a stream gives one line a row.
		/// </summary>
		[Fact]
		public void WritesStream()
		{
			var csv = new CsvFile();
			csv.Rows.Add(new CsvRow("a", "b"));
			csv.Rows.Add(new CsvRow(1, 2));
			var stream = new MemoryStream();
			csv.Write(stream, ',');
			Assert.Equal("a,b," + NL + "1,2," + NL, Encoding.UTF8.GetString(stream.ToArray()));
		}
	}
}
