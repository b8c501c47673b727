/*
 * Tests common.TimeAgo by passing a time the given number of seconds before now and comparing the
 * returned phrase with the expected text.
 */
using System;
using Xunit;

namespace pelbetia.Tests
{
    public class TimeAgoTests
    {
        [Theory]
        [InlineData(-60, "0 sec ago")]
        [InlineData(2, "just now")]
        [InlineData(20, "20 seconds ago")]
        [InlineData(60 * 3 + 5, "3 minutes ago")]
        [InlineData(3600 + 60, "1 hour ago")]
        [InlineData(86400 * 2 + 60, "2 days ago")]
        [InlineData(86400 * 45, "2 months ago")]
        [InlineData(86400 * 400, "2 years ago")]
        public void TimeAgo_names_the_largest_unit_of_the_span(int secondsAgo, string expected)
        {
            // A negative offset puts the time after now, as in the first case.
            Assert.Equal(expected, common.TimeAgo(DateTime.Now.AddSeconds(-secondsAgo)));
        }
    }
}
