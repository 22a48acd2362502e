// Plays the host's part (the loader and the game) on the stand-ins in stubs/.
#:project src/ElvaZo.csproj
#:property PublishAot=false
using UnityEngine;
var plugin=new GameObject().AddComponent<ElvaZo.Plugin>();
var ball=new GameObject(); var field=ball.AddComponent<ParticleSystemForceField>(); field.endRange=10;
var wisplight=new SE_Demister{m_character=Player.m_localPlayer=new Player(),m_ballInstance=ball};
foreach(var range in args){ plugin.Config.Bind("1 - General","End Range",6f,"").Value=float.Parse(range); wisplight.UpdateStatusEffect(1); Console.WriteLine(field.endRange); }
UnityEngine.Object.Destroy(plugin); Console.WriteLine(field.endRange);
