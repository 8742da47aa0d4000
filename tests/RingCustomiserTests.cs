/*
 * Drives the customiser end to end through RingScene's typed commands and clicks, comparing whole
 * screen lines. Each line lists the price and then every active part in DecalFiring's field order,
 * so a wrong total, a missing part or an extra one fails the assertion. Commands whose result is
 * not checked set up the state that the next checked command starts from.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job of the customiser, each on a new scene from example/, driven by the typed commands.
/// They share the engine stand-in's one scene, so they stay in this one class and run in turn.
/// </summary>
public class RingCustomiserTests
{
	/// <summary>
	/// The line the constructor's start-up frames leave on screen, which several tests expect a
	/// step or a removal to bring back.
	/// </summary>
	private const string defaultPiece = "$7250 ringSilverBM ringGoldTM whiteDiamondsTM whiteDiamondsBM mainWhiteDiamond";

	/// <summary>
	/// xUnit makes a new instance for each test, so this initialiser builds a fresh scene, and
	/// Engine.NewScene first empties the object list the previous test filled.
	/// </summary>
	private RingScene scene = new RingScene ();

	[Fact]
	public void StartShowsTheDefaultPiece ()
	{
		Assert.Equal (defaultPiece, scene.ScreenLine ());
	}

	[Fact]
	public void APieceIsDraggedOnlyFromASlot ()
	{
		// Slot 0 has no effect on the bottom middle, and its drag must end on that release.
		Assert.Equal (defaultPiece, scene.Command ("drag 0 RingColliderBM"));
		Vector3 left = RingScene.Centre (RingScene.targets ["RingColliderL"]);
		// The press lands on RingColliderR's centre (590, 290), which Inventory finds outside
		// slotHolder, so nothing is dragged when the button is released over RingColliderL at
		// (190, 290).
		Assert.Equal (defaultPiece, scene.Click (0, RingScene.Centre (RingScene.targets ["RingColliderR"]), left));
	}

	[Fact]
	public void SideRingsArriveWithWhiteStones ()
	{
		Assert.Equal ("$9050 ringSilverL ringSilverBM ringGoldTM whiteDiamondsIL whiteDiamondsOL whiteDiamondsTM whiteDiamondsBM mainWhiteDiamond", scene.Command ("drag 0 RingColliderL"));
		// Its screen is not checked; what matters is how the next drag onto the same collider
		// builds on it.
		scene.Command ("drag 3 RingColliderL");
		Assert.Equal ("$9100 ringGoldL ringSilverBM ringGoldTM whiteDiamondsIL whiteDiamondsOL whiteDiamondsTM whiteDiamondsBM mainWhiteDiamond", scene.Command ("drag 1 RingColliderL"));
	}

	[Fact]
	public void SideStonesNeedARing ()
	{
		Assert.Equal (defaultPiece, scene.Command ("drag 2 RingColliderR"));
		scene.Command ("drag 1 RingColliderR");
		Assert.Equal ("$9150 ringGoldR ringSilverBM ringGoldTM whiteDiamondsIR whiteDiamondsTM whiteDiamondsBM pinkDiamondsOR mainWhiteDiamond", scene.Command ("drag 3 RingColliderR"));
		Assert.Equal ("$9100 ringGoldR ringSilverBM ringGoldTM whiteDiamondsTM whiteDiamondsBM pinkDiamondsOR blackDiamondsIR mainWhiteDiamond", scene.Command ("drag 4 RingColliderIR"));
		Assert.Equal ("$9150 ringGoldR ringSilverBM ringGoldTM whiteDiamondsIR whiteDiamondsTM whiteDiamondsBM pinkDiamondsOR mainWhiteDiamond", scene.Command ("drag 2 RingColliderIR"));
		Assert.Equal ("$9050 ringGoldR ringSilverBM ringGoldTM whiteDiamondsIR whiteDiamondsTM whiteDiamondsBM blackDiamondsOR mainWhiteDiamond", scene.Command ("drag 4 RingColliderR"));
	}

	[Fact]
	public void RemoveStripsASide ()
	{
		scene.Command ("drag 0 RingColliderL");
		// Kept so that the right-click below can be checked to change nothing.
		string blackInside = scene.Command ("drag 4 RingColliderIL");
		// The inner collider has no right-click.
		Assert.Equal (blackInside, scene.Command ("remove RingColliderIL"));
		Assert.Equal (defaultPiece, scene.Command ("remove RingColliderL"));
	}

	[Fact]
	public void MiddleMetalsComeInPairs ()
	{
		Assert.Equal ("$7300 ringGoldBM ringGoldTM whiteDiamondsTM whiteDiamondsBM mainWhiteDiamond", scene.Command ("drag 5 RingColliderBM"));
		Assert.Equal (defaultPiece, scene.Command ("drag 6 RingColliderBM"));
		Assert.Equal ("$7350 ringSilverBM ringSilverTM whiteDiamondsTM whiteDiamondsBM mainWhiteDiamond", scene.Command ("drag 7 RingColliderBM"));
		Assert.Equal ("$7400 ringGoldBM ringSilverTM whiteDiamondsTM whiteDiamondsBM mainWhiteDiamond", scene.Command ("drag 8 RingColliderBM"));
	}

	[Fact]
	public void MiddleStonesAreWhiteOrPink ()
	{
		scene.Command ("drag 3 RingColliderTM");
		scene.Command ("drag 3 RingColliderBM");
		string pink = "$7850 ringSilverBM ringGoldTM pinkDiamondsTM pinkDiamondsBM mainPinkDiamond";
		Assert.Equal (pink, scene.Command ("drag 3 MainDiamond"));
		Assert.Equal (pink, scene.Command ("drag 4 RingColliderBM"));
	}

	[Fact]
	public void ClearAllBringsBackTheDefault ()
	{
		scene.Command ("drag 1 RingColliderR");
		scene.Command ("drag 7 RingColliderBM");
		scene.Command ("drag 3 MainDiamond");
		// The clear click lands at (410, 35), from 800*45/100+50 and 600-540-25, and GUI.Button
		// flips y to 565 from the top. No slot or collider rectangle contains that point, so
		// Inventory starts no drag.
		Assert.Equal (defaultPiece, scene.Command ("clear"));
	}
}
