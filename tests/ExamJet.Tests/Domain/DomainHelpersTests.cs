/*
 * Checks the helpers that the domain relies on: display text and order numbers read from
 * attributes on enum members, RTF-to-text conversion, column-style answer letters, random access
 * codes, and the AES and SHA-512 routines in Cryptography. Each test calls static or extension
 * methods directly and needs no database.
 */
using ExamJet.Core.Helpers;
using ExamJet.Core.Tools;
using ExamJet.Domain.Helpers;
using ExamJet.Domain.Shared.Enumerations;
using Xunit;

namespace ExamJet.Tests.Domain
{
    public class DomainHelpersTests
    {
        /// <summary>
        /// One member has an OrderNo attribute and one does not, so both outcomes of
        /// GetOrderNoValue are checked.
        /// </summary>
        private enum Ordered
        {
            [OrderNo(3)]
            Third,
            Unordered
        }

        [Fact]
        public void EnumLabelsComeFromTheirAttributes()
        {
            Assert.Equal("Matching (Drag & Drop)", QuestionTypes.MatchingDragAndDrop.GetStringValue());
            Assert.Equal("SQL Server Authentication", AuthenticationType.SqlServerAuthentication.GetStringValue());
            // A member without a string label returns null.
            Assert.Null(AnswerValidationTypes.Valid.GetStringValue());

            Assert.Equal("You are not allowed to add a new question.", DomainHelpers.GetAccessDeniedText(QuestionPermissions.AddQuestion));
            // An enum value with no access-denied text also returns null.
            Assert.Null(DomainHelpers.GetAccessDeniedText(QuestionTypes.Essay));

            Assert.Equal(3, Ordered.Third.GetOrderNoValue());
            // A member with no OrderNo attribute reads as 0.
            Assert.Equal(0, Ordered.Unordered.GetOrderNoValue());
        }

        [Fact]
        public void RtfTurnsIntoTrimmedTextAndOtherTextStaysAsItIs()
        {
            // Control words and groups are removed, and the space left before the closing brace is
            // trimmed.
            Assert.Equal("Hello world", DomainHelpers.ConvertRtfToText(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\f0 Hello \b world\b0\par }"));
            // Input that is not RTF comes back unchanged.
            Assert.Equal("plain text", DomainHelpers.ConvertRtfToText("plain text"));
        }

        [Fact]
        public void PlainTextStoredAsRtfReadsBackAsTheText()
        {
            // StringToRtf wraps the text in an RTF document, and ConvertRtfToText reads that
            // document back to the exact text.
            var rtf = "Which planet is largest?".StringToRtf();

            Assert.StartsWith(@"{\rtf", rtf);
            Assert.Equal("Which planet is largest?", DomainHelpers.ConvertRtfToText(rtf));
        }

        [Fact]
        public void AnswersAreLetteredLikeColumns()
        {
            Assert.Equal("A", StringHelpers.GetLetterByNumber(1));
            Assert.Equal("C", StringHelpers.GetLetterByNumber(3));
            Assert.Equal("Z", StringHelpers.GetLetterByNumber(26));
            // After Z the letters continue as spreadsheet columns do, so 27 becomes AA.
            Assert.Equal("AA", StringHelpers.GetLetterByNumber(27));
        }

        [Fact]
        public void AccessCodesDifferFromCallToCall()
        {
            var first = StringHelpers.RandomAccessCode;

            Assert.False(string.IsNullOrEmpty(first));
            // Two reads of the property return different codes, so each access makes a new code.
            Assert.NotEqual(first, StringHelpers.RandomAccessCode);
        }

        [Fact]
        public void EncryptedSettingsDecryptToThemselves()
        {
            var cipher = Cryptography.EncryptStringAES("/data/exam.sdf");

            Assert.NotEqual("/data/exam.sdf", cipher);
            // Encrypting the same text twice gives different ciphertexts, yet each one decrypts to
            // the same text.
            Assert.NotEqual(cipher, Cryptography.EncryptStringAES("/data/exam.sdf"));
            Assert.Equal("/data/exam.sdf", Cryptography.DecryptStringAES(cipher));
            // Encrypting a ciphertext nests it, so two decryptions are needed to get back to the
            // text.
            Assert.Equal("/data/exam.sdf", Cryptography.DecryptStringAES(Cryptography.DecryptStringAES(Cryptography.EncryptStringAES(cipher))));
        }

        [Fact]
        public void PasswordsHashWithSha512()
        {
            // The exact lowercase hex output is fixed here, so hashes stored earlier keep matching
            // newly computed ones.
            Assert.Equal("ddaf35a193617abacc417349ae20413112e6fa4e89a97ea20a9eeee64b55d39a2192992a274fc1a836ba3c23a3feebbd454d4423643ce80e2a9ac94fa54ca49f",
                         Cryptography.ComputeSha512Hash("abc"));
        }
    }
}
