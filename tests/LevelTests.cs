using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LevelTests : SceneTest {

	[Fact]
	public void EachCheckPointAddsThirtyAndShowsTheNextTheLastShowsTheEndPoint () {
		BuildLevel ();
		for (int i = 0; i < 3; i++) {
			Trigger (level.checkPoints [i].gameObject);
			Assert.False (level.checkPoints [i].gameObject.activeSelf);
			Assert.Equal (30 * (i + 1), hud.mytime);
			Assert.Equal (i == 2, level.EndPoint.gameObject.activeSelf);
			if (i < 2)
				Assert.True (level.checkPoints [i + 1].gameObject.activeSelf);
		}
	}
}
