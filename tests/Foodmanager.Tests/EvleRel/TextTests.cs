using EvleRel.Localization;
using EvleRel.Utils;
using Foodmanager.Tests.Support;
using SolviRo.Account;
using SolviRo.Attributes;
using SolviRo.Common;
using SolviRo.UserFeedback;
using Xunit;

namespace Foodmanager.Tests.EvleRel
{
    public class TextTests : EvleRelTest
    {
        public TextTests(ServerFixture server) : base(server)
        {
        }

        /// <summary>
        /// Each model is paired with the expected validator message, where null means the model is
        /// valid. The message names only the first faulty field.
        /// </summary>
        public static TheoryData<GalnotoModel, string> Models => new TheoryData<GalnotoModel, string>
        {
            { new UserFeedbackModel { SatisfactionLevel = 5 }, null },
            { new UserDetailsModel { Lastname = "Lee", City = "Berlin", Zipcode = "10115", Country = "de" }, "First name is required." },
            { new UserFeedbackModel { SatisfactionLevel = 0 }, "Satisfaction is out of range." },
            { new Note { Text = "four" }, "Text is too long." }
        };

        [Theory]
        [InlineData("FieldFirstname", null, "First name")]
        [InlineData("ValidationErrorRequired", "City", "City is required.")]
        [InlineData("NoSuchKey", null, "NoSuchKey")]
        [InlineData(null, null, "")]
        public void LookupsTranslateFillInValuesAndFallBackToTheKey(string key, string vars, string expected)
        {
            // An unknown key comes back unchanged, and a null key gives an empty string.
            Assert.Equal(expected, LocalizationService.Instance.Translate(key, vars));
        }

        [Theory]
        [MemberData(nameof(Models))]
        public void TheValidatorNamesTheFirstFaultyFieldInItsMessage(GalnotoModel model, string message)
        {
            // A valid model yields (true, null). Any message comes with false.
            Assert.Equal((message == null, message), new ModelValidator().ValidateModel(model));
        }

        public class Note : GalnotoModel
        {
            /// <summary>
            /// The limit of 3 makes the four-letter text in the theory data fail.
            /// </summary>
            [GalnotoMaxLength(3)]
            public string Text { get; set; }
        }
    }
}
