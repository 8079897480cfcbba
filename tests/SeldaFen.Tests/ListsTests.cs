/*
 * Checks that Remarks and Resolutions renumber their items after a removal, keeping Index values
 * running from 0 without gaps, so that later Get and Update calls refer to positions after the
 * shift.
 */
using System.Linq;
using Xunit;

namespace SeldaFen.Tests
{
    public class ListsTests
    {
        [Fact]
        public void RemovingARemarkRenumbersTheOnesAfterIt()
        {
            Remarks remarks = new Remarks();
            for (int i = 0; i < 3; i++)
                remarks.AddRemark(new Remark(i, "замечание " + i, "", "", ""));

            // Removing index 1 from 0, 1, 2 moves "замечание 2" down to index 1.
            remarks.RemoveRemark(1);

            Assert.Equal(new[] { 0, 1 }, remarks.GetList().Select(r => r.Index));
            Assert.Equal("замечание 2", remarks.GetRemark(1).Comment);
        }

        [Fact]
        public void RemovingAResolutionRenumbersTheOnesAfterIt()
        {
            Resolutions resolutions = new Resolutions();
            for (int i = 0; i < 3; i++)
                resolutions.AddResolution(new Resolution(i, "исполнитель " + i, "", "", "", "", ""));

            resolutions.RemoveResolution(0);
            // After index 0 is removed, index 1 names the former third resolution, and no index 2
            // remains.
            resolutions.UpdateResolution(1, "новый", "01.02.2026", "текст", "А.Б.Иванов", "директор", "02.02.2026");

            Assert.Equal(new[] { 0, 1 }, resolutions.GetList().Select(r => r.Index));
            Assert.Equal("исполнитель 1", resolutions.GetResolution(0).ExecutorName);
            Assert.Equal("новый", resolutions.GetResolution(1).ExecutorName);
            Assert.Null(resolutions.GetResolution(2));
        }
    }
}
