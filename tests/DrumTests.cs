/*
 * Tests the drum piece script bateria, which keeps its progress in PlayerPrefs under savebateria
 * as "#Name,flag" entries. Piece builds a piece with the audio source and collider it uses.
 * NoCenario true stands for a piece lying in a level to collect, false for the copy shown in the
 * drum kit scene, and the save decides which of these stay.
 */
using UnityEngine;
using Xunit;

public class DrumTests : Scene {
	static bateria Piece(string name, bool noCenario) {
		GameObject go = new GameObject(name);
		go.AddComponent<AudioSource>();
		go.AddComponent<Collider>();
		bateria piece = go.AddComponent<bateria>();
		piece.NoCenario = noCenario;
		return piece;
	}

	/// <summary>
	/// The first touch writes "#Tom2,1". Once the save is cleared, a second touch writes nothing,
	/// so a piece counts only once. The piece then plays and is gone between 1.5 s and 1.7 s later.
	/// </summary>
	[Fact]
	public void TouchCollectsThePieceOnce() {
		bateria tom = Piece("Tom2", true);
		Engine.Step();
		tom.OnTriggerEnter(touch);
		Assert.Contains("#Tom2,1", PlayerPrefs.GetString("savebateria"));
		PlayerPrefs.SetString("savebateria", "");
		tom.OnTriggerEnter(touch);
		Assert.Equal("", PlayerPrefs.GetString("savebateria"));
		Engine.Step();
		Assert.True(tom.audio.isPlaying);
		Run(1.5f);
		Assert.True(InScene(tom.gameObject));
		Run(0.2f);
		Assert.False(InScene(tom.gameObject));
	}

	/// <summary>
	/// A level piece whose entry has flag 1 is already collected and leaves at Start; one with flag
	/// 0 stays.
	/// </summary>
	[Fact]
	public void CollectedPieceIsRemovedWhenTheLevelStartsAgain() {
		PlayerPrefs.SetString("savebateria", "#Tom1,1#Tom2,0");
		bateria tom1 = Piece("Tom1", true);
		bateria tom2 = Piece("Tom2", true);
		Engine.Step();
		Assert.False(InScene(tom1.gameObject));
		Assert.True(InScene(tom2.gameObject));
	}

	[Fact]
	public void FirstBomboTurnsItsObjectOn() {
		bateria bombo = Piece("Bombo1", true);
		bombo.PrimeiraBateria = true;
		bombo.PrimeiraBateriaObj = new GameObject("PrimeiraBateriaObj");
		bombo.PrimeiraBateriaObj.active = false;
		Engine.Step();
		bombo.OnTriggerEnter(touch);
		Assert.True(bombo.PrimeiraBateriaObj.active);
	}

	/// <summary>
	/// In the kit, Tom1 (1) stays shown, Tom2 (0) is removed, and Bombo1 (0) stays in the scene but
	/// inactive. A click scales a piece to 1.1 and plays it, and the scale is back to 1 by 0.32 s.
	/// A press followed by a release also ends at 1.
	/// </summary>
	[Fact]
	public void KitKeepsCollectedPiecesAndPlaysThem() {
		PlayerPrefs.SetString("savebateria", "#Tom1,1#Tom2,0#Bombo1,0");
		bateria tom1 = Piece("Tom1", false);
		bateria tom2 = Piece("Tom2", false);
		bateria bombo = Piece("Bombo1", false);
		Engine.Step();
		Assert.True(InScene(tom1.gameObject));
		Assert.False(InScene(tom2.gameObject));
		Assert.True(InScene(bombo.gameObject));
		Assert.False(bombo.gameObject.active);
		Engine.Mouse(tom1.gameObject, "OnMouseDown");
		Assert.Equal(1.1f, tom1.transform.localScale.x, 4);
		Assert.True(tom1.audio.isPlaying);
		Run(0.32f);
		Assert.Equal(1, tom1.transform.localScale.x);
		Engine.Mouse(tom1.gameObject, "OnMouseDown");
		Engine.Mouse(tom1.gameObject, "OnMouseUp");
		Assert.Equal(1, tom1.transform.localScale.x);
	}
}
