/*
 * Taps the menu's three link buttons with console output captured, then checks that the printed
 * lines are exactly one "Open URL" line per tap, in tap order.
 */
using System;
using System.IO;
using Xunit;

/// <summary>Job 23: the menu's privacy policy, more games and rate us open their addresses.</summary>
public class Links_Tests : Play_Test
{
	[Fact]
	public void Each_link_opens_its_address()
	{
		StringWriter console = new StringWriter();
		TextWriter old = Console.Out;
		Console.SetOut(console);
		try {
			Do("tap Privacy", "tap MoreGames", "tap RateUs");
		} finally {
			// Restoring the console in finally keeps later tests writing to real output even when
			// a tap throws.
			Console.SetOut(old);
		}
		Assert.Equal(new[] { "Open URL: http://games.example/Privacy_policy.php", "Open URL: https://play.google.com/store/apps/dev?id=DEVELOPER_ID",
			"Open URL: https://play.google.com/store/apps/details?id=APP_PACKAGE_ID" }, console.ToString().Trim().Split(Environment.NewLine));
	}
}
