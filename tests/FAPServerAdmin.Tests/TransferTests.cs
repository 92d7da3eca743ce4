/*
 * xUnit tests that run against the shared TestServer. They upload libraries with fonts and font
 * file bytes, in single-call and in step-by-step form, read them back by listing and by download,
 * and check assigned objects, font activation and preview login. Because the server is shared,
 * every object gets a fresh GUID so tests do not collide. Expected values come from seeded random
 * bytes and are compared with the server store directly.
 */
using System;
using System.Linq;
using cayenne.fapserver;
using dradetec.foundation;
using Xunit;

namespace FAPServerAdmin.Tests
{
    public class TransferTests
    {
        /// <summary>
        /// 256 KiB, meaning each upload piece carries 262144 base64 characters.
        /// </summary>
        private const int kChunkSize = 1024 * 256;

        private static string NewGid()
        {
            return Guid.NewGuid().ToString().ToUpper();
        }

        private static byte[] Bytes(int length, int seed)
        {
            byte[] result = new byte[length];
            // A fixed seed means the same length and seed always give the same bytes;
            // FontsWithFiles uses seed i for file i.
            new Random(seed).NextBytes(result);
            return result;
        }

        /// <summary>fonts and their files as FapTransporter.UploadLibraries builds them</summary>
        private static DRADETECArray FontsWithFiles(FALibrary library, DRADETECArray fontFiles, params int[] fileLengths)
        {
            // One font and one file are made for each length given. The files are appended to the
            // caller's fontFiles, and each file's name is its font's relative library path, whose
            // last segment is the font's file name.
            DRADETECArray fonts = new DRADETECArray();
            for (int i = 0; i < fileLengths.Length; i++)
            {
                FAFont font = new FAFont { gid = NewGid(), libraryGID = library.gid, libraryName = library.itemDisplayName, itemDisplayName = "Font " + i,
                    familyDisplayName = "Font " + i, fontType = "OpenType", fontFileName = "font" + i + ".otf", fontFoundry = "Type Co",
                    relativeLibraryPath = "F/Font " + i + "/Type Co/font" + i + ".otf" };
                fonts.addObject(font);
                FAFontFile file = new FAFontFile { gid = NewGid(), fileName = font.relativeLibraryPath, familyDisplayName = font.familyDisplayName,
                    libraryGID = library.gid, FileBytes = Bytes(fileLengths[i], i) };
                // The byte count is also stored as text.
                file.byteLength = file.FileBytes.Length.ToString();
                fontFiles.addObject(file);
            }
            return fonts;
        }

        /// <summary>the file batches of FapTransporter.DoUploadLibrary and DoUploadFonts</summary>
        private static void UploadFiles(FAServerDataContext context, FALibrary library, DRADETECArray fontFiles)
        {
            // Files are sent in batches of 5. Each batch becomes one base64 string, which goes up
            // in numbered 256 KiB pieces plus a shorter last piece, and addFontFiles then attaches
            // the batch. A string of 600000 characters gives pieces 0 and 1 of 262144 characters
            // and piece 2 of 75712.
            DRADETECArray chunks = fontFiles.toArraysOfSize(5);
            for (int i = 0; i < chunks.count(); i++)
            {
                DRADETECArray files = (DRADETECArray)chunks.objectAtIndex(i);
                string data = FAFontFile.serializeBase64FileBytes(files);
                int j = 0;
                for (; j < data.Length / kChunkSize; ++j)
                {
                    context.uploadFontFileBytes(data.Substring(j * kChunkSize, kChunkSize), j);
                }
                // When the length is an exact multiple of kChunkSize, no extra piece is sent.
                if (data.Length % kChunkSize > 0)
                {
                    context.uploadFontFileBytes(data.Substring(data.Length - data.Length % kChunkSize), j);
                }
                context.addFontFiles(library, files);
            }
        }

        private static void AssertServerHolds(FAServerDataContext context, FALibrary library, DRADETECArray fonts, DRADETECArray fontFiles)
        {
            // Single fails unless exactly one listed library has this gid.
            FALibrary listed = (FALibrary)context.GetLibraries().Single(l => l.Gid == library.gid);
            // Both gid lists are sorted, so the order of fonts does not matter.
            Assert.Equal(fonts.value().Select(f => ((FAFont)f).gid).OrderBy(g => g), listed.Fonts.Select(f => f.Gid).OrderBy(g => g));
            Assert.Equal(fontFiles.count(), listed.getFontFiles().count());
            foreach (FAFontFile file in fontFiles.value())
            {
                // Bytes are compared with the server store directly, by file gid.
                Assert.Equal(file.FileBytes, TestServer.Server.Store.FileBytes[file.gid]);
            }
        }

        [Fact]
        public void UploadedLibraryIsListedWithFontsAndFileBytes()
        {
            FAServerDataContext context = TestServer.LoggedIn();
            FALibrary library = new FALibrary { gid = NewGid(), itemDisplayName = "Uploaded" };
            DRADETECArray fontFiles = new DRADETECArray();
            // The 300000-byte file spans several upload pieces, and six files make two batches of
            // 5 and 1.
            DRADETECArray fonts = FontsWithFiles(library, fontFiles, 300000, 10, 20, 30, 40, 50);

            context.beginLongTransaction(library);
            context.insertObject(library);
            context.addFontsToLibrary(library, fonts);
            UploadFiles(context, library, fontFiles);
            context.completeLongTransaction(library);

            AssertServerHolds(context, library, fonts, fontFiles);

            FALibrary other = new FALibrary { gid = NewGid(), itemDisplayName = "Uploaded at once" };
            DRADETECArray otherFiles = new DRADETECArray();
            DRADETECArray otherFonts = FontsWithFiles(other, otherFiles, 50000, 7);
            // The single-call upload path must give the same result as the step-by-step path
            // above.
            context.uploadLibrary(other, otherFonts, otherFiles);
            AssertServerHolds(context, other, otherFonts, otherFiles);
        }

        [Fact]
        public void LibrariesUploadedAtOnceOnOneContextKeepTheirFiles()
        {
            FAServerDataContext context = TestServer.LoggedIn();
            FALibrary[] libraries = { new FALibrary { gid = NewGid(), itemDisplayName = "Together 1" }, new FALibrary { gid = NewGid(), itemDisplayName = "Together 2" } };
            DRADETECArray[] fontFiles = { new DRADETECArray(), new DRADETECArray() };
            DRADETECArray[] fonts = { FontsWithFiles(libraries[0], fontFiles[0], 400000, 400000, 9), FontsWithFiles(libraries[1], fontFiles[1], 500000, 8, 500000) };

            // Both libraries are uploaded at the same time on one shared context; the assertions
            // check that each library keeps only its own fonts and files.
            System.Threading.Tasks.Parallel.For(0, 2, i =>
            {
                context.beginLongTransaction(libraries[i]);
                context.insertObject(libraries[i]);
                context.addFontsToLibrary(libraries[i], fonts[i]);
                UploadFiles(context, libraries[i], fontFiles[i]);
                context.completeLongTransaction(libraries[i]);
            });

            AssertServerHolds(context, libraries[0], fonts[0], fontFiles[0]);
            AssertServerHolds(context, libraries[1], fonts[1], fontFiles[1]);
        }

        [Fact]
        public void FontsAreAddedToAnExistingLibrary()
        {
            FAServerDataContext context = TestServer.LoggedIn();
            FALibrary library = new FALibrary { gid = NewGid(), itemDisplayName = "Growing" };
            DRADETECArray fontFiles = new DRADETECArray();
            DRADETECArray fonts = FontsWithFiles(library, fontFiles, 100);
            context.uploadLibrary(library, fonts, fontFiles);

            // The second round adds fonts to an existing library, so there is no insertObject.
            DRADETECArray addedFiles = new DRADETECArray();
            DRADETECArray added = FontsWithFiles(library, addedFiles, 200, 300);
            context.beginLongTransaction(library);
            context.addFontsToLibrary(library, added);
            UploadFiles(context, library, addedFiles);
            context.completeLongTransaction(library);

            // The expected contents are both rounds together.
            fonts.addObjectsFromArray(added);
            fontFiles.addObjectsFromArray(addedFiles);
            AssertServerHolds(context, library, fonts, fontFiles);
        }

        [Fact]
        public void DownloadGivesEachFontFileItsBytesAcrossChunks()
        {
            FAServerDataContext context = TestServer.LoggedIn();
            FALibrary library = new FALibrary { gid = NewGid(), itemDisplayName = "Downloaded" };
            DRADETECArray fontFiles = new DRADETECArray();
            // The lengths cover a file spanning several pieces, a tiny file and an empty file.
            context.uploadLibrary(library, FontsWithFiles(library, fontFiles, 900000, 5, 0), fontFiles);

            FALibrary served = (FALibrary)context.GetLibrary(library.gid);
            DRADETECArray downloaded = served.getFontFiles();
            // The downloaded bytes are filled into the served objects, which are found again by
            // gid below.
            context.downloadFontFiles(downloaded, served.objectURL());

            foreach (FAFontFile file in fontFiles.value())
            {
                FAFontFile copy = (FAFontFile)downloaded.objectAtIndexOfObjectWithGID(file.gid);
                Assert.Equal(file.FileBytes, ((DRADETECData)copy.valueForKey("fileBytes")).value());
            }
        }

        [Fact]
        public void AssignedObjectsComeFromUserAndGroups()
        {
            FAUser user = TestServer.Add(new FAUser { recordName = NewGid(), password = "pw" });
            FAServerDataContext context = TestServer.LoggedIn(user.recordName, "pw");
            FAGroup group = TestServer.Add(new FAGroup { itemDisplayName = "Assigned" });
            FALibrary own = TestServer.Add(new FALibrary { itemDisplayName = "Own library" });
            FALibrary shared = TestServer.Add(new FALibrary { itemDisplayName = "Shared library" });
            FASet set = TestServer.Add(new FASet { itemDisplayName = "Group set" });
            TestServer.Add(new FALibrary { itemDisplayName = "Not assigned" });
            // The shared library is linked both directly and through the group; Assert.Single
            // checks that it appears only once.
            TestServer.Link(user, "groups", group);
            TestServer.Link(user, "libraries", own);
            TestServer.Link(user, "libraries", shared);
            TestServer.Link(group, "libraries", shared);
            TestServer.Link(group, "sets", set);

            DRADETECArray assigned = (DRADETECArray)context.assignedObjectsShallowCopy();

            string[] gids = assigned.value().Select(o => ((dradetec.eof.IDDEOBase)o).Gid).ToArray();
            Assert.Contains(own.gid, gids);
            Assert.Contains(set.gid, gids);
            Assert.Single(gids, shared.gid);
            // Unlinked libraries must not appear; the test checks this by display name through the
            // store.
            Assert.DoesNotContain(gids, g => TestServer.Server.Store.find(g).DisplayName == "Not assigned");
        }

        [Fact]
        public void FontActivationAndFontPreviewLogin()
        {
            FAServerDataContext context = TestServer.LoggedIn();
            FAFont first = TestServer.Add(new FAFont { itemDisplayName = "Active" });
            FAFont second = TestServer.Add(new FAFont { itemDisplayName = "Inactive" });
            DRADETECArray gids = new DRADETECArray();
            gids.addObject(new DRADETECString(first.gid));
            gids.addObject(new DRADETECString(second.gid));

            // Both fonts are activated, then the second is deactivated, so only the first may
            // appear among the active fonts.
            context.activateFont(gids, false);
            context.deactivateFont(DRADETECArray.arrayWithObject(new DRADETECString(second.gid)), true);
            DRADETECArray active = (DRADETECArray)context.synchDBWithSystemFonts();

            Assert.Contains(active.value(), f => ((FAFont)f).gid == first.gid);
            Assert.DoesNotContain(active.value(), f => ((FAFont)f).gid == second.gid);
            Assert.IsType<FAUser>(context.loginFontPreview(new DRADETECString("admin"), new DRADETECString("admin")));
            // A wrong password returns a DRADETECException object rather than throwing one.
            Assert.IsType<DRADETECException>(context.loginFontPreview(new DRADETECString("admin"), new DRADETECString("no")));
        }
    }
}
