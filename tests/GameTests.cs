/*
 * Checks gameplay through Program's Build and Frame: each test starts from a fresh scene, feeds
 * input lines as frames and compares the player's position and facing, the cursor lock and slot
 * contents.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Program;

// One class: the stand-in's state is static.
public class GameTests {
    /// <summary>
    /// xUnit creates a new instance for each test, so every test runs against a freshly built
    /// scene.
    /// </summary>
    public GameTests() => Build();

    [Fact]
    public void WalkingFollowsFacing() {
        foreach (var line in new[] { "Vertical 1", "Mouse X 90", "Mouse X 0" }) {
            // The expected step of 0.1 equals the speed 5 set in Build times deltaTime 0.02.
            var to = $"{player.position + player.forward * 0.1f}";
            Frame(line);
            Assert.Equal(to, $"{player.position}");
        }
    }

    [Fact]
    public void MouseTurnsUpToStraightUp() {
        Frame("Mouse X 90", 2);
        Assert.Equal("(0.71, 0.00, 0.71)", $"{player.forward}");
        Frame("Mouse Y 200");
        Frame("");
        Assert.Equal(1, player.GetChild(0).forward.y, 4);
    }

    [Fact]
    public void EscapeFreesCursorAndStopsLooking() {
        Frame("escape", 0);
        Frame("Mouse X 90");
        Assert.Equal((CursorLockMode.None, 1f), (Cursor.lockState, player.forward.z));
        Frame("escape");
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
    }

    [Fact]
    public void SpaceJumpsOnlyFromGround() {
        Frame("space", 0);
        player.gameObject.SendMessage("OnTriggerExit");
        Frame("space");
        Assert.Equal(Vector3.up * 4, player.GetComponent<Rigidbody>().velocity);
    }

    [Fact]
    public void FStacksWhatIsInSightAndClearTakesOut() {
        foreach (var line in new[] { "f", "f", "f", "Mouse X 90", "f" })
            Frame(line);
        // Three f presses, but only two cans exist, so the first slot shows 2.
        Assert.Equal("2", slots[0].transform.GetChild(0).GetComponent<Text>().text);
        Assert.Equal((2, 1), (slots[1].itemID, slots[1].stackAmount));
        // The first clear takes out only one of the two cans; the slot empties on the second.
        slots[0].ClearSlotVariables();
        Assert.True(slots[0].hasItem);
        slots[0].ClearSlotVariables();
        Assert.False(slots[0].hasItem);
    }
}
