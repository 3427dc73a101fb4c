using System;
using System.IO;
using Copyer;
using Xunit;

namespace RenneRex.Tests
{
    // The rules of the file and folder filter that CopyAll, SyncAll and CopyDirOnly ask.
    public class FilesFilterTests
    {
        private static readonly DateTime Now = DateTime.Now;

        [Fact]
        public void ExcludedFilesMatchByNameWildcardOrFullPath()
        {
            FilesFilter filter = new FilesFilter("*.TMP,?.bak,/data/logs/*.log", "", "", "", -1, -1);

            Assert.True(filter.IsOk());
            Assert.True(filter.CheckFileSkip("/data/a.tmp", Now));
            Assert.True(filter.CheckFileSkip("/data/x.bak", Now));
            Assert.False(filter.CheckFileSkip("/data/xy.bak", Now));
            Assert.True(filter.CheckFileSkip("/data/logs/run.log", Now));
            Assert.False(filter.CheckFileSkip("/data/other/run.log", Now));
            Assert.False(filter.CheckFileSkip("/data/a.tmp.txt", Now));
        }

        [Fact]
        public void IncludedFilesLetOnlyMatchingFilesThrough()
        {
            FilesFilter filter = new FilesFilter("", "", "*.doc,report.*", "", -1, -1);

            Assert.False(filter.CheckFileSkip("/data/a.doc", Now));
            Assert.False(filter.CheckFileSkip("/data/report.pdf", Now));
            Assert.True(filter.CheckFileSkip("/data/a.txt", Now));
        }

        [Fact]
        public void FoldersAreExcludedOrIncludedByNameOrPath()
        {
            FilesFilter filter = new FilesFilter("", "temp*,/data/cache", "", "projects", -1, -1);

            Assert.True(filter.CheckDirSkip("/data/Temporary"));
            Assert.True(filter.CheckDirSkip("/data/cache"));
            Assert.False(filter.CheckDirSkip("/other/cache/more"));
            Assert.True(filter.DirIncludedEnabled());
            Assert.True(filter.IsDirIncluded("/home/projects"));
            Assert.False(filter.IsDirIncluded("/home/music"));
            Assert.False(new FilesFilter("", "", "", "", -1, -1).DirIncludedEnabled());
        }

        [Fact]
        public void AgesCountCalendarDaysNotHours()
        {
            DateTime lateYesterday = DateTime.Today.AddMinutes(-1);
            DateTime earlyToday = DateTime.Today.AddMinutes(1);

            Assert.True(new FilesFilter("", "", "", "", 0, -1).CheckFileSkip("/data/a", lateYesterday));
            Assert.False(new FilesFilter("", "", "", "", 0, -1).CheckFileSkip("/data/a", earlyToday));
            Assert.False(new FilesFilter("", "", "", "", 1, -1).CheckFileSkip("/data/a", lateYesterday.AddDays(-1).AddMinutes(2)));
            Assert.False(new FilesFilter("", "", "", "", -1, 1).CheckFileSkip("/data/a", lateYesterday));
            Assert.True(new FilesFilter("", "", "", "", -1, 1).CheckFileSkip("/data/a", earlyToday));
        }

        [Fact]
        public void APatternThatCannotBeUsedIsReported()
        {
            FilesFilter filter = new FilesFilter("good.txt,bad\0name", "", "", "", -1, -1);

            Assert.False(filter.IsOk());
            Assert.Contains("bad", filter.GetError());
            Assert.True(filter.CheckFileSkip("/data/good.txt", Now));
        }
    }
}
