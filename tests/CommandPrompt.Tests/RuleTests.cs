/*
 * Checks the value rules of the Primitive replacement in process. Numbers compare and add by
 * value, other text compares and joins as exact text, numbers print as plain digits, each array
 * set returns a new copy, and random numbers stay in range.
 */
using Microsoft.SmallBasic.Library;
using Xunit;

namespace CommandPrompt.Tests
{
    // The value rules that the commands rest on, in the library replacement.
    public class RuleTests
    {
        [Fact]
        public void NumbersCompareByValueAndTextExactly()
        {
            Assert.True((Primitive)"2" == 2);
            // '2.50' and 2.5 are equal as numbers even though their text differs.
            Assert.True((Primitive)"2.50" == 2.5);
            // Ordering always compares numbers, so '10' is above '9'. Compared as text it would
            // not be.
            Assert.True((Primitive)"10" > "9");
            // 'BtoD.End' is not a number, so the comparison falls back to text and is false.
            Assert.False((Primitive)"BtoD.End" == 2);
            Assert.False((Primitive)"Bob.Happy" == "bob.happy");
            Assert.True(new Primitive() == "");
        }

        [Fact]
        public void PlusAddsNumbersAndOtherwiseJoins()
        {
            Assert.Equal("5", (2 + (Primitive)"3").ToString());
            Assert.Equal("home.int..57%", ("home.int.." + (Primitive)57 + "%").ToString());
            // A never-assigned value is not a number, so + joins text here: empty text and '4'
            // give '4'.
            Assert.Equal("4", (new Primitive() + 4).ToString());
        }

        [Fact]
        public void NumbersPrintPlainly()
        {
            Assert.Equal("3", ((Primitive)6 / 2).ToString());
            Assert.Equal("1.5", ((Primitive)3 / 2).ToString());
            // A double this large still prints as plain digits, with no exponent.
            Assert.Equal("100000000000000000000000", ((Primitive)1E+23).ToString());
        }

        [Fact]
        public void ArraysSetGetAndCount()
        {
            // Plain text starts an empty array. Setting into bits gives a new value, so bits still
            // holds one item after more is built from it.
            var bits = Primitive.SetArrayValue(1, "", 0);
            var more = Primitive.SetArrayValue(0, bits, 1);
            Assert.Equal(1, Array.GetItemCount(bits));
            Assert.Equal(2, Array.GetItemCount(more));
            Assert.Equal("0", Primitive.GetArrayValue(more, 1).ToString());
            Assert.Equal("", Primitive.GetArrayValue(bits, 1).ToString());
            Assert.Equal(0, Array.GetItemCount(""));
        }

        [Fact]
        public void RandomNumbersRunFromOneToTheMaximum()
        {
            for (var k = 0; k < 200; k++)
            {
                var number = Math.GetRandomNumber(3);
                // The bounds check uses Primitive's numeric ordering.
                Assert.True(number >= 1 && number <= 3, number.ToString());
            }
        }
    }
}
