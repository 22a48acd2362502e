// Stand-in for the game's classes that the plugin looks up by name; no game logic.
using UnityEngine;
public class Player { public static Player m_localPlayer; }
public class StatusEffect { public Player m_character; public virtual void UpdateStatusEffect(float dt){} }
public class SE_Demister:StatusEffect { public GameObject m_ballInstance; public override void UpdateStatusEffect(float dt){} }
