/// <summary>
/// Fills each mission's object (Mission_Stuff.dataArray[N-1].Mission) with what its scripts read;
/// the three groups stand in their own files.
/// </summary>
public static partial class PlayArea_Scene
{
	static partial void Build_Missions()
	{
		Build_Missions_Cars();
		Build_Missions_Terror();
		Build_Missions_Escort();
	}
}
