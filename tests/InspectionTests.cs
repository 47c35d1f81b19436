/*
 * Checks the inspection clients and form and package records against an in-process service host.
 * Each test sets the host's answer for an operation, calls a client, and then checks the recorded
 * calls by service name, operation and zero-based argument index. Form templates and packages are
 * also turned into their text or buffer form and read back, so the assertions test what survives
 * that trip. The host keeps one answer per operation until it is replaced, and the block download
 * test relies on this when it swaps the answer partway through a call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using Xunit;
using Zenlanix.Fleet.Services.Inspection;
using Zenlanix.Fleet.Services.Inspection.Package;
using Zenlanix.Standard;
using Zenlanix.Standard.Hosting;
using Zenlanix.Standard.Security;

namespace Zenlanix.Fleet.Services.Tests
{
    public class InspectionTests
    {
        /// <summary>
        /// Block size in bytes (2 MiB). It is used to split the media and is also expected as the
        /// block length the download asks for.
        /// </summary>
        private const int BLOCK = 2097152;

        /// <summary>
        /// A destination that runs an action after each write, so a test can change the stand-in's
        /// answer between two block calls.
        /// </summary>
        private sealed class WatchedStream : MemoryStream
        {
            private readonly Action onWrite;

            public WatchedStream(Action onWrite)
            {
                this.onWrite = onWrite;
            }

            /// <summary>
            /// The base write runs first, so the bytes are already in the stream when the action
            /// changes the next answer.
            /// </summary>
            public override void Write(byte[] buffer, int offset, int count)
            {
                base.Write(buffer, offset, count);
                onWrite();
            }
        }

        /// <summary>
        /// Sends a template through its XML text and into a new object, so the assertions that
        /// follow check what the XML form keeps, not the original instance.
        /// </summary>
        private static FormTemplateInfo Reload(FormTemplateInfo tpl)
        {
            var back = new FormTemplateInfo();
            back.FromXmlString(tpl.ToString());
            return back;
        }

        [Fact]
        public void Asset_inspections_and_templates_travel_to_the_asset_inspect_service()
        {
            using (var host = new ServiceHostStandIn())
            {
                var client = new AssetInspectClient(new[] { host.Address });
                var from = new DateTime(2024, 1, 1);
                host.SetAnswer("GetInspectItems", new[] { new AssetInspectItem { Id = "R1", TemplateName = "Daily" } });
                AssetInspectItem[] items = client.GetInspectItems("C1", from, from.AddDays(7), "dozer", "U1");

                Assert.Equal(typeof(IAssetInspect).FullName, host.LastCall.Service);
                Assert.Equal("GetInspectItems", host.LastCall.Operation);
                // Argument 0 is the company, so the end date of the window is the third argument.
                Assert.Equal(from.AddDays(7), host.LastCall.Argument<DateTime>(2));
                Assert.Equal("Daily", Assert.Single(items).TemplateName);

                var sec = new Section { Id = "S1" };
                sec.Questions.Add(new Question { Id = "Q1" });
                sec.Questions.Add(new Question { Id = "Q2", QuestionType = QuestionTypes.Number, IsRequired = true });
                var page = new Page();
                page.Sections.Add(sec);
                var tpl = new FormTemplateInfo { Id = 7, Name = "Daily" };
                tpl.Pages.Add(new Page());
                tpl.Pages.Add(page);
                host.SetAnswer("GetFormTemplate", tpl);
                FormTemplateInfo got = client.GetFormTemplate("C1", 7);

                Assert.Equal("GetFormTemplate", host.LastCall.Operation);
                // The template id reaches the service as a long at index 1.
                Assert.Equal(7L, host.LastCall.Argument<long>(1));
                // The first page is empty, so this shows that pages after an empty one still come
                // back with their sections.
                Assert.Equal("S1", got.Pages[1].Sections.Single().Id);
                // The lookup searches every page and section, and the Number type and required
                // flag come back with the question. An unknown id gives null.
                Question q = got.GetQuestion("Q2");
                Assert.Equal(QuestionTypes.Number, q.QuestionType);
                Assert.True(q.IsRequired);
                Assert.Null(got.GetQuestion("Q3"));

                // The answer holds the picture id and its address joined by a separator character,
                // and the client splits it into the two parts of the tuple.
                host.SetAnswer("_UploadStaticPicture", "F9ªhttp://pics/F9");
                Tuple<string, string> up = client.UploadStaticPicture("C1", "image/png", new byte[] { 1, 2 });

                Assert.Equal(Tuple.Create("F9", "http://pics/F9"), up);
                Assert.Equal("_UploadStaticPicture", host.LastCall.Operation);
                Assert.Equal(new byte[] { 1, 2 }, host.LastCall.Argument<byte[]>(2));
            }
        }

        [Fact]
        public void Mobile_media_goes_up_and_comes_down_in_blocks()
        {
            // A fixed seed makes the content the same on every run. At BLOCK + 5 bytes it splits
            // into one full block and a 5-byte tail.
            byte[] content = new byte[BLOCK + 5];
            new Random(1).NextBytes(content);
            var blocks = new List<byte[]>();
            InspectMobileClient.SplitFileBlocks(content, BLOCK, blocks);

            using (var host = new ServiceHostStandIn())
            {
                var client = new InspectMobileClient(new[] { host.Address });
                host.SetAnswer("UploadInspectReportMediaBlocks", true);
                for (int i = 0; i < blocks.Count; i++)
                {
                    // Block count and index are sent with each block, so the server can place each
                    // part.
                    Assert.True(client.UploadInspectReportMediaBlocks("C1", (int)TemplateTargets.Asset, "R1", "M1", "A1",
                        "p.jpg", "image/jpeg", content.Length, blocks.Count, i, blocks[i]));
                }

                ReceivedCall[] ups = host.Calls;
                Assert.Equal(typeof(IInspectMobileClient).FullName, ups[1].Service);
                Assert.Equal(2, ups.Length);
                // Arguments 8 and 9 are the block count and this block's index, so the second
                // upload carries 2 and 1.
                Assert.Equal(new[] { 2, 1 }, new[] { ups[1].Argument<int>(8), ups[1].Argument<int>(9) });
                // Joining the byte arguments of both calls in order must give back the whole file.
                Assert.Equal(content, ups.SelectMany(c => c.Argument<byte[]>(10)).ToArray());

                host.SetAnswer("DownloadMediaContent", new MediaInfo());
                host.SetAnswer("_DownloadMediaContentBlock", blocks[0]);
                // After the first block is written, the host starts answering with the 5-byte
                // tail, so the second block request gets the rest of the file.
                var dest = new WatchedStream(() => host.SetAnswer("_DownloadMediaContentBlock", blocks[1]));
                client.DownloadMediaContentByBlock("C1", "M1", dest);

                Assert.Equal(content, dest.ToArray());
                Assert.Equal("_DownloadMediaContentBlock", host.LastCall.Operation);
                // Each block request asks for BLOCK bytes at argument 2.
                Assert.Equal(BLOCK, host.LastCall.Argument<int>(2));
                Assert.False(host.Calls.First(c => c.Operation == "DownloadMediaContent").Argument<bool>(2));

                // The host still answers with the tail set during the streamed download, and the
                // overload without a stream returns that block in Content.
                Assert.Equal(blocks[1], client.DownloadMediaContentByBlock("C1", "M1").Content);
            }
        }

        [Fact]
        public void Packages_come_from_the_package_service_and_open_with_their_password()
        {
            var pkg = new InspectPackage { PackageId = "P1", PackageName = "Fleet" };
            var tpl = new Pkg_TemplateInfo { Id = 7, Name = "Daily" };
            tpl.Items.Add(new Pkg_TemplateItem { ItemId = "Q1" });
            pkg.Templates.Add(tpl);
            pkg.GlobalItems.Add("S1", new Pkg_TemplateItem { ItemId = "S1", Version = 3 });
            pkg.StaticPictures.Add("F1", new byte[] { 9, 8 });
            // The password is applied when the package is written into the buffer and is needed
            // again to read it.
            byte[] buffer = pkg.ToBuffer("pw");
            // The buffer is not plain XML text, so the root element name does not appear in it.
            Assert.DoesNotContain("root", Encoding.UTF8.GetString(buffer));

            using (var host = new ServiceHostStandIn())
            {
                host.SetAnswer("_GetPackageContent", buffer);
                InspectPackage got = new InspectPackageProvider(new[] { host.Address }).GetPackage("C1", "P1", "pw");

                Assert.Equal(typeof(IInspectPackage).FullName, host.LastCall.Service);
                Assert.Equal("_GetPackageContent", host.LastCall.Operation);
                Assert.Equal("P1", host.LastCall.Argument<string>(1));
                Assert.Equal("Fleet", got.PackageName);
                Assert.Equal("Q1", got.Templates.Single().Items.Single().ItemId);
                // The key was added as "S1", so finding it with "s1" shows that the read-back
                // dictionary ignores case.
                Assert.Equal(3, got.GlobalItems["s1"].Version);
                Assert.Equal(new byte[] { 9, 8 }, got.StaticPictures["F1"]);
            }
        }

        [Fact]
        public void Package_password_is_checked_on_reading()
        {
            byte[] buffer = new InspectPackage { PackageName = "Fleet" }.ToBuffer("pw");

            // The password check is case-sensitive: "PW" fails with this message. The overload
            // without a password reads the same buffer.
            Assert.Equal("Invalid password.", Assert.Throws<BusinessException>(() => InspectPackage.FromBuffer("PW", buffer)).Message);
            Assert.Equal("Fleet", InspectPackage.FromBuffer(buffer).PackageName);
            // A package written with no password rejects a given password, while an empty password
            // opens it.
            Assert.Throws<BusinessException>(() => InspectPackage.FromBuffer("pw", new InspectPackage().ToBuffer(null)));
            Assert.NotNull(InspectPackage.FromBuffer("", new InspectPackage().ToBuffer(null)));

            // The package keeps no readable password, and one made with a plain password still opens.
            Func<string, byte[]> field = name => (byte[])typeof(InspectPackage).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // The private static KEY and IV fields are read by reflection, so the test can decrypt
            // and decompress the buffer itself and look at the stored PD element.
            byte[] key = field("KEY"), iv = field("IV");
            var doc = XDocument.Load(new MemoryStream(SecurityHelper.Decompress(SecurityHelper.AesDecrypt(buffer, key, iv))));
            Assert.NotEqual("pw", Encoding.UTF8.GetString(Convert.FromBase64String(doc.Root.Element("PD").Value)));
            // Builds a buffer in the same encryption and compression whose PD element holds the
            // Base64 password directly.
            byte[] old = SecurityHelper.AesEncrypt(SecurityHelper.Compress(Encoding.UTF8.GetBytes("<root><PD>cHc=</PD></root>")), key, iv);
            Assert.NotNull(InspectPackage.FromBuffer("pw", old));
            Assert.Throws<BusinessException>(() => InspectPackage.FromBuffer("PW", old));
        }

        [Theory]
        [InlineData("VIN1", 5, "vin1", 9, null, true)]
        [InlineData("VIN1", 0, "VIN2", 5, "G1", false)]
        [InlineData("*", 5, "VIN2", 5, "G1", true)]
        [InlineData("", 5, "VIN2", 6, "G1", false)]
        [InlineData("", 5, "", 6, "G1", false)]
        [InlineData("", 0, "VIN2", 6, "X,g2", true)]
        [InlineData("", 0, "VIN2", 6, "X", false)]
        [InlineData("", 0, "VIN2", 6, null, false)]
        public void Form_filter_matches_vin_first_then_make_and_groups(string filtervin, int filtermake, string vin, int make, string groups, bool expected)
        {
            // VIN, make and group tests all share the G1 and G2 groups. The rows show that a
            // matching VIN wins whatever the make ("vin1" matches "VIN1" even with a different
            // make), and a differing VIN fails even when the groups match. With no VIN, a non-zero
            // make must be equal. With make 0, the comma-separated groups are compared without
            // regard to case, so "X,g2" matches and "X" or null does not.
            var filter = new FormFilter { VIN = filtervin, AssetMake = filtermake, AssetGroups = new[] { "G1", "G2" } };

            Assert.Equal(expected, filter.Match(vin, make, 0, 0, groups));
        }

        [Fact]
        public void Template_matches_with_no_filter_or_one_matching_filter()
        {
            var asset = new AssetItem { VIN = "V9", MakeId = 5, ModelId = 2, GroupIds = "g2" };
            var tpl = new FormTemplateInfo();
            // A template with no filters matches any asset.
            Assert.True(tpl.Match(asset));

            tpl.Filters.Add(new FormFilter { AssetMake = 5, AssetModel = 3 });
            // The asset's model 2 differs from the filter's 3, so the only filter fails.
            Assert.False(tpl.Match(asset));

            tpl.Filters.Add(new FormFilter { AssetMake = 5, AssetGroups = new[] { "G1", "G2" } });
            // One matching filter is enough, here the make 5 plus group "g2". The check runs after
            // an XML round trip, so the filters must survive it.
            Assert.True(Reload(tpl).Match(asset));
        }

        [Fact]
        public void Form_records_keep_their_languages_through_xml()
        {
            var tpl = new FormTemplateInfo { Name = "Daily", DisplayText = "Daily check" };
            tpl.LocalNames.Add(new KeyValuePair<string, string>("fr", "Quotidien"));
            tpl.LocalNames.Add(new KeyValuePair<string, string>("FR", "Second"));
            tpl.LocalDisplayTexts.Add(new KeyValuePair<string, string>("es", "Diario"));
            var yes = new SelectItem { Text = "Yes" };
            yes.LocalTexts.Add(new KeyValuePair<string, string>("fr", "Oui"));
            var q = new Question { Id = "Q1", QuestionType = QuestionTypes.DropDown };
            q.SelectItems.Add(yes);
            var sec = new Section();
            sec.Questions.Add(q);
            var page = new Page();
            page.Sections.Add(sec);
            tpl.Pages.Add(page);

            FormTemplateInfo back = Reload(tpl);

            // "fr" and "FR" are both kept as separate entries.
            Assert.Equal(2, back.LocalNames.Count);
            // Language lookup ignores case and returns the first match, "Quotidien". A missing or
            // blank language falls back to Name.
            Assert.Equal("Quotidien", back.GetLocalName("Fr"));
            Assert.Equal("Daily", back.GetLocalName("es"));
            Assert.Equal("Daily", back.GetLocalName(" "));
            Assert.Equal("Diario", back.GetLocalDisplayText("ES"));
            // Display text falls back to DisplayText when the language has no entry.
            Assert.Equal("Daily check", back.GetLocalDisplayText("fr"));
            SelectItem item = back.GetQuestion("Q1").SelectItems.Single();
            Assert.Equal("Oui", item.GetText("FR"));
            // A select item with no text for the language returns its plain Text.
            Assert.Equal("Yes", item.GetText("de"));
        }
    }
}
