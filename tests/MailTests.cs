/*
 * Sends real mail through CommFunc.SendMail and confirms delivery by polling the new folder of the
 * mail directory named by the MAIL_DIR environment variable. A second test checks that a malformed
 * address makes SendMail write a failure entry to WMS_log.txt, with no message delivered.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Common;
using SUPPER_PRINT;
using Xunit;

namespace 包装打标系统.Tests
{
    public class MailTests
    {
        [Fact]
        public void SendMailDeliversToRecipientsAndCCWithTheAttachment()
        {
            string subject = "labels " + Guid.NewGuid().ToString("N");
            string attachment = Path.Combine(Path.GetTempPath(), "pallet-list.txt");
            File.WriteAllText(attachment, "ZB0001");
            // A blank recipient and an empty attachment path are included to show they do not stop
            // the send.
            CommFunc.SendMail(subject, "<b>done</b>", "", new List<string> { "line@localhost", " " }, new List<string> { "boss@localhost" }, new List<string> { attachment, "" });

            string folder = Path.Combine(Environment.GetEnvironmentVariable("MAIL_DIR"), "new");
            string message = null;
            // Delivery is not immediate, so the folder is polled up to 100 times at 100 ms, about
            // ten seconds, matching on the unique subject.
            for (int i = 0; i < 100 && message == null; i++)
            {
                Thread.Sleep(100);
                message = Directory.GetFiles(folder).Select(File.ReadAllText).FirstOrDefault(m => m.Contains(subject));
            }
            Assert.NotNull(message);
            Assert.Contains("From: label@localhost", message);
            Assert.Contains("boss@localhost", message);
            Assert.Contains("pallet-list.txt", message);
        }

        [Fact]
        public void AMalformedRecipientIsLoggedInsteadOfSent()
        {
            string subject = Guid.NewGuid().ToString("N");
            string logFile = Path.Combine(ClassTools.GetLogPath(), "WMS_log.txt");
            // Only text appended after the current log length is checked, so earlier failures
            // cannot satisfy the assertion.
            int before = File.Exists(logFile) ? File.ReadAllText(logFile).Length : 0;
            CommFunc.SendMail(subject, "body", "line@localhost", new List<string> { "not an address" }, new List<string>(), new List<string>());
            Assert.Contains("郵件發送失敗", File.ReadAllText(logFile).Substring(before));
            Assert.DoesNotContain(Directory.GetFiles(Path.Combine(Environment.GetEnvironmentVariable("MAIL_DIR"), "new")), f => File.ReadAllText(f).Contains(subject));
        }
    }
}
