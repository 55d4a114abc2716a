/*
 * Checks that SetData takes the caller's result and log lists as they are and stamps LastUpdate in
 * UTC. It also checks that SetData leaves JmlInsert, ListIds and Targets as they were.
 */
using System;
using System.Collections.Generic;
using Obsalin.ElvoTor;
using Xunit;

namespace Obsalin.Tests
{
    public class AppSessionTests
    {
        [Fact]
        public void SetData_takes_the_callers_lists_and_keeps_the_rest()
        {
            var session = new AppSession("test", "Test", new AppSettings());
            session.JmlInsert = 4;
            session.ListIds.Add("id1");
            session.Targets.Add(new LeadTarget());
            var targets = session.Targets;
            var results = new List<Lead> { new Lead() };
            var logs = new List<Log>();
            // Taken before the call, so LastUpdate >= before shows the stamp comes from SetData.
            // DateTime comparison ignores Kind, so the UTC kind is asserted separately.
            var before = DateTime.UtcNow;

            session.SetData(results, logs);

            Assert.Same(results, session.Results);
            Assert.Same(logs, session.Logs);
            Assert.True(session.LastUpdate >= before);
            Assert.Equal(DateTimeKind.Utc, session.LastUpdate.Kind);
            Assert.Equal(4, session.JmlInsert);
            Assert.Equal(new[] { "id1" }, session.ListIds);
            Assert.Same(targets, session.Targets);
            Assert.Single(session.Targets);
        }
    }
}
