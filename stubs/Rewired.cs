// Stand-in for Rewired input: a player presses buttons bound in map categories to actions.
using System.Collections.Generic;

namespace Rewired;

public static class ReInput
{
    public static PlayerHelper players = new();

    public class PlayerHelper
    {
        public List<Player> Players = new();
        public int playerCount => Players.Count;
        public Player GetPlayer(int playerId) => Players[playerId];
    }
}

public class Player
{
    public ControllerHelper controllers = new();
    public (string category, string action)? pressed;

    /// <summary>
    /// Unlike Rewired, there is no controller or frame edge here: this is true while pressed names
    /// this action in an enabled category.
    /// </summary>
    public bool GetButtonDown(string actionName) =>
        pressed is (var category, var action) && action == actionName && controllers.maps.enabled.Contains(category);

    public class ControllerHelper
    {
        public MapHelper maps = new();
    }

    public class MapHelper
    {
        internal HashSet<string> enabled = new();

        public void SetMapsEnabled(bool state, string categoryName) =>
            _ = state ? enabled.Add(categoryName) : enabled.Remove(categoryName);
    }
}
