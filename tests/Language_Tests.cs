/*
 * Changes the language from the Language screen by its buttons, its dropdown and the cycler. Each
 * change is checked by reading the money label, the tutorial's first step or the giver's first
 * briefing line. The theory pairs each language with its first tutorial text and with whether the
 * briefing appears letter by letter or all at once.
 */
using UnityEngine.UI;
using Xunit;

/// <summary>Job 4: the language chosen by button, dropdown or cycler, and the texts, tutorial and briefing that follow it.</summary>
public class Language_Tests : Play_Test
{
	[Fact]
	public void A_language_button_turns_the_texts_and_the_glow_to_that_language()
	{
		Do("tap Language", "tap Spanish");
		Assert.Equal("Este Es Tu Dinero", Text_Of("Money_Label"));
		Assert.Equal("Spanish", Text_Of("Language_Name"));
		Assert.True(Shown("Spanish_Glow"));
		Assert.False(Shown("English_Glow"));
		Do("tap English");
		Assert.Equal("This is Your Money", Text_Of("Money_Label"));
		Assert.True(Shown("English_Glow"));
	}

	[Theory]
	[InlineData("English", "Use This For\n\nMovement.", true)]
	[InlineData("Spanish", "Usa Esto Para Moverte.", false)]
	public void The_tutorial_and_the_briefing_follow_the_language_English_typed_others_whole(string language, string firstStep, bool typed)
	{
		Do("tap Language", "tap " + language, "tap Language_Back");
		To_PlayArea(false);
		Do("wait 2");
		Assert.Equal(firstStep, Text_Of("Instruct_Txt"));
		Do("tap Skip", "go M1");
		// A typed line is still shorter than 10 characters just after the giver's zone is entered,
		// and Continue stays hidden until it finishes. A line shown whole brings Continue at once.
		Assert.Equal(typed, Text_Of("Talk_Txt").Length < 10);
		Assert.Equal(!typed, Shown("Continue"));
	}

	[Fact]
	public void The_dropdown_and_the_cycler_change_the_language()
	{
		Do("tap Language");
		Dropdown list = Find("Language_Dropdown").GetComponent<Dropdown>();
		// Setting the value directly picks Spanish by its index among the dropdown options.
		list.value = list.options.FindIndex(o => o.text == "Spanish");
		Assert.Equal("Este Es Tu Dinero", Text_Of("Money_Label"));
		// The label is expected to switch back to English within 3.1 s of tapping the cycler, and
		// to Spanish again 3 s after that.
		Do("tap Cycle_Languages", "wait 3.1");
		Assert.Equal("This is Your Money", Text_Of("Money_Label"));
		Do("wait 3");
		Assert.Equal("Este Es Tu Dinero", Text_Of("Money_Label"));
	}
}
