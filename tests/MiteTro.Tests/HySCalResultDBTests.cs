/*
 * Exercises the file-based calculation-result store through its common DBA interface, and the XML
 * data file's lock, edit and commit cycle, each inside a TestHome. Result builds a stock record
 * keyed by project, element, dimension, lot and sequence number. Search wraps a one-condition
 * query and asserts that the search call itself succeeds. The first test registers records,
 * queries them, rejects a repeated lot and sequence number, updates and deletes, and checks the
 * files on disk after each step. The second test checks that edits go to a .tmp copy until Commit,
 * and that a second Lock blocks until the first holder unlocks.
 */
using System.IO;
using System.Text;
using System.Threading;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSDBA;
using MiteTro.HYSSOP.CoreImpl.HSDBA.FileBase;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using Xunit;

namespace MiteTro.Tests
{
    [Collection("home")]
    public class HySCalResultDBTests
    {
        /// <summary>A result chunk as the result output writes it.</summary>
        private static HySStockData Result(string sElement, string sProject, long lSeqNo, string sBody)
        {
            // The object kind and ID are the same for every record. Records differ by the key info
            // below and by the data kind, which together with the element names the folder a
            // record is stored in.
            HySStockData csData = new HySStockData(new HySObjectKind("BELVOLOR"), new HySID("P1"));
            HySDataHashTable csKeyInfo = new HySDataHashTable();
            csKeyInfo.AddObject(HySCalResultDataQueryFieldNames.PROJECT_NAME, new HySString(sProject));
            csKeyInfo.AddObject(HySCalResultDataQueryFieldNames.ELEMENT_ID, new HySID(sElement));
            csKeyInfo.AddObject(HySCalResultDataQueryFieldNames.DATA_DIM1, new HySLong(3));
            csKeyInfo.AddObject(HySQueryFieldNames.LOT_ID, new HySID("LOT1"));
            // The lot ID and this sequence number are what the store checks within one folder. For
            // E1, registering seqNo 0 a second time is refused, while seqNo 1 is accepted.
            csKeyInfo.AddObject(HySCalResultDataQueryFieldNames.CALC_RESULT_SEQNO, new HySLong(lSeqNo));
            csData.SetKeyInfo(csKeyInfo);
            csData.SetPeservedPeriod(HySStockData.PeservedPeriod.CALCULATION_RESULT);
            csData.SetDataKind(new HySObjectKind("Scalar_m3/s_FlowRate"));
            csData.SetData(new HySString(sBody));
            return csData;
        }

        private static HySStockDataList Search(HySCommonDBA csDBA, HySString csField, HySQueryCompareMode eMode, object csValue)
        {
            HySQueryCtlData csQuery = new HySQueryCtlData();
            // The entry's value type comes from the value's runtime type. So the HySID[] passed
            // for IN gives typeof(HySID[]), and a single HySID gives typeof(HySID).
            csQuery.SetQueryEntryData(new HySQueryEntryData(csField, csValue.GetType(), eMode, csValue));
            HySStockDataList csList;
            // A failed search fails the test here. A search that matches nothing still returns
            // true with an empty list, which the EQUALS "River" check relies on.
            Assert.True(csDBA.SearchList(csQuery, out csList));
            return csList;
        }

        [Fact]
        public void ResultDB_RegistersSearchesUpdatesAndDeletes_RefusingTheSameLotAndSeqNo()
        {
            using (TestHome csHome = new TestHome())
            {
                // Settings are read from the test home's MiteTro.cfg before the DBA is created,
                // and the folders checked below are under that home.
                new HySEnvInf(new HySString("MiteTro.cfg")).InitializeNoLog();
                HySCommonDBA csDBA = new HySCalResultDataDBA();
                HySStockData csA = Result("E1", "River A", 0, "body A");
                HySStockDataList csList = new HySStockDataList();
                csList.AddLast(csA);
                csList.AddLast(Result("E2", "Basin B", 0, "body B"));
                // Both records are registered in one call, but they land in separate folders
                // because their elements differ.
                Assert.True(csDBA.RegisterNew(csList));

                // one folder per data kind and element ("/" of the kind made "_"): index, its dump and one data file
                string sDir = csHome.Path_("CalResultData/Scalar_m3_s_FlowRate_E1");
                // CalResultData.mng is the index. CalResultData.mng.txt is its readable dump,
                // decoded with code page 932 and expected to contain the record's ID.
                Assert.True(File.Exists(Path.Combine(sDir, "CalResultData.mng")));
                Assert.Single(Directory.GetFiles(sDir, "CRes_*.dat"));
                Assert.Contains(csA.GetID().ToString(), File.ReadAllText(Path.Combine(sDir, "CalResultData.mng.txt"), Encoding.GetEncoding(932)));

                // PARTMATCH finds "River" inside "River A", while EQUALS with the same value finds
                // nothing. The pattern match gives null if the first entry is not an HySStockData,
                // and null fails the comparison.
                Assert.Equal("body A", Search(csDBA, HySCalResultDataQueryFieldNames.PROJECT_NAME, HySQueryCompareMode.PARTMATCH, new HySString("River")).GetFirstData() is HySStockData csFound ? csFound.GetData().ToString() : null);
                // IN matches both elements in the array. NOT excludes E1 and leaves only E2.
                // EQUALS on the dimension 3 set in Result matches both records.
                Assert.Equal(2, Search(csDBA, HySCalResultDataQueryFieldNames.ELEMENT_ID, HySQueryCompareMode.IN, new HySID[] { new HySID("E1"), new HySID("E2") }).GetCount());
                Assert.Equal(1, Search(csDBA, HySCalResultDataQueryFieldNames.ELEMENT_ID, HySQueryCompareMode.NOT, new HySID("E1")).GetCount());
                Assert.Equal(2, Search(csDBA, HySCalResultDataQueryFieldNames.DATA_DIM1, HySQueryCompareMode.EQUALS, new HySLong(3)).GetCount());
                Assert.Equal(0, Search(csDBA, HySCalResultDataQueryFieldNames.PROJECT_NAME, HySQueryCompareMode.EQUALS, new HySString("River")).GetCount());

                // the same lot and sequence number in the same folder is refused; the next number is not
                Assert.False(csDBA.RegisterNew(Result("E1", "River A", 0, "again")));
                Assert.True(csDBA.RegisterNew(Result("E1", "River A", 1, "next")));

                HySStockData csGot;
                // The record is fetched by the ID it was registered with, changed, and written
                // back through Update.
                Assert.True(csDBA.GetData(csA.GetID(), out csGot));
                csGot.SetData(new HySString("body A2"));
                Assert.True(csDBA.Update(csGot));
                Assert.True(csDBA.GetData(csA.GetID(), out csGot));
                Assert.Equal("body A2", csGot.GetData().ToString());
                // Two data files remain, one for seqNo 0 and one for seqNo 1, so Update added no
                // data file of its own.
                Assert.Equal(2, Directory.GetFiles(sDir, "CRes_*.dat").Length);

                HySQueryCtlData csQuery = new HySQueryCtlData();
                csQuery.SetQueryEntryData(new HySQueryEntryData(HySCalResultDataQueryFieldNames.ELEMENT_ID, typeof(HySID), HySQueryCompareMode.EQUALS, new HySID("E2")));
                // Delete by query removes E2's record, and delete by ID removes the first E1
                // record. Only the seqNo 1 record is left, which both the LOT1 count and the
                // single remaining E1 data file show.
                Assert.True(csDBA.Delete(csQuery));
                Assert.True(csDBA.Delete(csA.GetID()));
                Assert.False(csDBA.GetData(csA.GetID(), out csGot));
                Assert.Equal(1, Search(csDBA, HySQueryFieldNames.LOT_ID, HySQueryCompareMode.EQUALS, new HySID("LOT1")).GetCount());
                Assert.Single(Directory.GetFiles(sDir, "CRes_*.dat"));
                Assert.Empty(Directory.GetFiles(csHome.Path_("CalResultData/Scalar_m3_s_FlowRate_E2"), "CRes_*.dat"));
                // No lock file may be left anywhere under CalResultData once every operation has
                // returned.
                Assert.Empty(Directory.GetFiles(csHome.Path_("CalResultData"), "*.lock", SearchOption.AllDirectories));
            }
        }

        [Fact]
        public void XMLDataFile_EditsTheTmpCopy_CommitSwapsItIn_AndASecondLockWaits()
        {
            using (TestHome csHome = new TestHome())
            {
                string sPath = csHome.Write("SystemData/data.xml", "<root><item name=\"old\"/></root>");
                // A leftover .old file is placed next to the data before opening; it must be gone
                // after Commit.
                File.WriteAllText(sPath + ".old", "stale");
                HySXMLDataFile csFile = new HySXMLDataFile(sPath);
                // Save before Lock returns false: writing needs the lock.
                Assert.False(csFile.Save());
                Assert.True(csFile.Lock());
                // Save writes the tree returned here to sPath + ".tmp". The data file keeps its
                // old content until Commit.
                HySXmlNode csRoot = csFile.GetRootNodeForUpdate();
                HySXmlNode csItem = csFile.CreateElement("item");
                csItem.SetAttribute("name", "new");
                csRoot.AppendChild(csItem);
                Assert.True(csFile.Save());
                Assert.True(File.Exists(sPath + ".tmp"));
                Assert.DoesNotContain("new", File.ReadAllText(sPath));
                // Commit puts the .tmp content in place as the data file, and afterwards neither
                // .tmp nor .old exists.
                Assert.True(csFile.Commit());
                Assert.Contains("name=\"new\"", File.ReadAllText(sPath));
                Assert.False(File.Exists(sPath + ".tmp"));
                Assert.False(File.Exists(sPath + ".old"));

                // another writer waits for the lock until the first unlocks
                HySXMLDataFile csOther = new HySXMLDataFile(sPath);
                bool bLocked = false;
                // Lock on the second instance runs on its own thread because it blocks. It must
                // still be waiting after 500 ms, and it returns only after the first instance's
                // Unlock.
                Thread csThread = new Thread(() => bLocked = csOther.Lock());
                csThread.Start();
                Thread.Sleep(500);
                Assert.False(bLocked);
                csFile.Unlock();
                csThread.Join();
                Assert.True(bLocked);
                // The second instance sees both the old item and the new one, so it reads the
                // committed file once it holds the lock.
                Assert.Equal(2, HySXMLDataFile.GetChildNodeList(csOther.GetRootNode(), "item").GetCount());
                // After Delete, the file is gone only once Commit has run as well.
                Assert.True(csOther.Delete());
                Assert.True(csOther.Commit());
                csOther.Unlock();
                Assert.False(File.Exists(sPath));
            }
        }
    }
}
