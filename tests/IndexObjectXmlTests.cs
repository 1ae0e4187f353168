/*
 * Writes a fully populated TIndexObject to XML and reads it back through the TIndexObject
 * constructor that takes an XmlReader, then checks the copy field by field. Index builds the
 * fixture with every option set away from its default and with an error message full of markup
 * characters.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Quest.Tuning.Oracle.Common;
using Xunit;

namespace Quest.Tuning.Oracle.Common.Tests
{
    /// <summary>A virtual index written to XML and read back.</summary>
    public class IndexObjectXmlTests
    {
        /// <summary>
        /// The writer is disposed before the reader starts, which flushes it; reading the
        /// StringBuilder earlier could see incomplete XML.
        /// </summary>
        static TIndexObject RoundTrip(TIndexObject aIndex)
        {
            StringBuilder xml = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(xml, new XmlWriterSettings { OmitXmlDeclaration = true }))
                aIndex.ToXML(writer);
            using (XmlReader reader = XmlReader.Create(new StringReader(xml.ToString())))
                return new TIndexObject(reader);
        }

        static TIndexObject Index(string aName, bool aRenamed)
        {
            TIndexObject index = new TIndexObject { ID = 7, Schema = "SCOTT", Name = aName, RenamedByUser = aRenamed, Type = TIndexType.Unique };
            index.IndexStatus = TIndexStatus.SameObjectName | TIndexStatus.SameColumnOrder;
            index.Functional = true;
            // Angle brackets, an ampersand and quotes make the writer escape this text and the
            // reader unescape it.
            index.ErrorMessage = "a <b> & \"c\"";
            index.TableObject.Name = "EMP";
            index.TableObject.Schema = "SCOTT";
            // One plain descending column and one functional ascending expression, so the column
            // flags and orders cannot match just by their defaults.
            index.TableObject.Columns.Add(new TIndexColumn("DEPTNO", false, TColumnOrder.Dsc));
            index.TableObject.Columns.Add(new TIndexColumn("UPPER(ENAME)", true, TColumnOrder.Asc));
            // Compression, parallelism and reverse are all set, with a degree of 4 and 2 instances
            // so the two read back as distinct numbers.
            index.Options.Compression = TIndexOptionCompression.Compress;
            index.Options.CompressionPrefixLength = 1;
            index.Options.Parallelism = TIndexOptionParallelism.Parallel;
            index.Options.ParallelismDegree = 4;
            index.Options.ParallelismInstances = 2;
            index.Options.Reverse = true;
            return index;
        }

        [Fact]
        public void AnIndexReadsBackWithItsTableColumnsAndOptions()
        {
            TIndexObject read = RoundTrip(Index("EMP_IX", false));
            Assert.Equal(7, read.ID);
            Assert.Equal("SCOTT", read.Schema);
            Assert.Equal("EMP_IX", read.Name);
            Assert.False(read.RenamedByUser);
            Assert.Equal(TIndexType.Unique, read.Type);
            Assert.Equal(TIndexStatus.SameObjectName | TIndexStatus.SameColumnOrder, read.IndexStatus);
            Assert.True(read.Functional);
            Assert.Equal("a <b> & \"c\"", read.ErrorMessage);
            Assert.Equal("EMP", read.TableObject.Name);
            Assert.Equal(new[] { "DEPTNO", "UPPER(ENAME)" }, read.TableObject.Columns.Select(c => c.Name));
            Assert.Equal(new[] { false, true }, read.TableObject.Columns.Select(c => c.IsFunctional));
            Assert.Equal(new[] { TColumnOrder.Dsc, TColumnOrder.Asc }, read.TableObject.Columns.Select(c => c.Order).ToArray());
            Assert.Equal(TIndexOptionCompression.Compress, read.Options.Compression);
            Assert.Equal(1, read.Options.CompressionPrefixLength);
            Assert.Equal(TIndexOptionParallelism.Parallel, read.Options.Parallelism);
            Assert.Equal(4, read.Options.ParallelismDegree);
            Assert.Equal(2, read.Options.ParallelismInstances);
            Assert.True(read.Options.Reverse);
        }

        [Fact]
        public void ANameTheUserTypedKeepsItsCase()
        {
            // A name the user renamed keeps its mixed case and its space after the round trip.
            Assert.Equal("Emp Ix", RoundTrip(Index("Emp Ix", true)).Name);
            Assert.True(RoundTrip(Index("Emp Ix", true)).RenamedByUser);
        }
    }
}
