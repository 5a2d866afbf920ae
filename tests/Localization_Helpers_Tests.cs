using System.Linq;
using I2.Loc;
using Xunit;

/// <summary>Job 25: the localized string's example and the menu's parameter manager, registered once while the menu lives.</summary>
public class Localization_Helpers_Tests : Play_Test
{
	static int Managers()
	{
		return LocalizationManager.ParamManagers.Count(m => m is RegisterGlobalParameters);
	}

	[Fact]
	public void The_localized_string_keeps_its_last_term_and_the_menu_registers_its_parameter_manager_once()
	{
		Assert.Equal("Term2", (string)Find("Loc_Example").GetComponent<Example_LocalizedString>()._MyLocalizedString);
		Assert.Equal(1, Managers());
		To_PlayArea();
		Assert.Equal(0, Managers());
		Do("tap Pause", "tap MainMenu", "wait 0.1");
		Assert.Equal(1, Managers());
	}
}
