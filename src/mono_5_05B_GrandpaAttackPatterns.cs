/*
 * Holds four scripted attack patterns and a table from animation name to track number, both
 * rebuilt in static fields on every Awake. Each Pattern is an ordered list of Attack steps, and
 * each step is a list of strings: animation names used together, numeric strings the comments mark
 * as delays, '*'-prefixed names and '-' entries, all stored verbatim and never parsed here.
 * Callers read the current pattern with GetActualPattern, resolve a name's track with
 * GetAnimToTrackMapping, and advance with PatternLevelUp, which wraps to pattern 0 and reports the
 * wrap.
 */
using UnityEngine;
using System.Collections.Generic;

public class mono_5_05B_GrandpaAttackPatterns : MonoBehaviour
{
	

	/// <summary>
	/// Index into patterns, kept within 0..patterns.Count-1 by PatternLevelUp and reset to 0 in
	/// Awake; it is the only per-instance state here.
	/// </summary>
	[SerializeThis]
	int patternIdx;
	
	/// <summary>
	/// Static, so shared by every instance; any instance's Awake clears and rebuilds it for all of
	/// them.
	/// </summary>
	static List<Pattern> patterns = new List<Pattern>();
	/// <summary>
	/// Every list built here holds exactly one number, and GetAnimToTrackMapping reads only that
	/// first entry.
	/// </summary>
	static Dictionary<string, List<int>> animsToAreas = new Dictionary<string, List<int>>();
	
	
	
	public int GetCurrentPatternIndex()
	{
		return patternIdx;
	}
	
	/// <summary>
	/// Clearing first matters because both collections are static: without it a second Awake would
	/// call Dictionary.Add on existing keys and throw ArgumentException, and patterns would grow to
	/// eight entries.
	/// </summary>
	void Awake()
	{		
		animsToAreas.Clear();      
      	patterns.Clear();
		
		patternIdx = 0;
		
		GenerateAnimsToTrackMapping();
		GeneratePatterns();
	}
	
	/// <summary>
	/// Adds the patterns in order, so list positions 0–3 are the indices patternIdx walks through.
	/// Every pattern ends with the tired pair, and patterns 1–3 open with its reverse pair before
	/// the idle pair.
	/// </summary>
	void GeneratePatterns()
	{
		// Pattern 0
		// ----------------------------
		
		Pattern pattern = new Pattern();
		
		// his animation's and sibling animation
		pattern.subAttacksList.Add(new Attack(new List<string>{"*evil_moustache1_idle", "*evil_moustache2_idle"}));
		
		// delay
		pattern.subAttacksList.Add(new Attack(new List<string>{"-"}));
		// The numeric entries of pattern 0 add up to 3.0 + 2.0 + 2.0 = 7.0.
		pattern.subAttacksList.Add(new Attack(new List<string>{"3.0"}));
		
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_fireball2"}));
		
		// delay
		pattern.subAttacksList.Add(new Attack(new List<string>{"2.0"}));
		
		// Two names in one Attack form a single step, here on tracks 1 and 3 at once.
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_fireball1","evil_fireball3"}));
		
		// delay
		pattern.subAttacksList.Add(new Attack(new List<string>{"2.0"}));
		
		// his animation's and sibling animation		
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_moustache1_tired", "evil_moustache2_tired"}));
		
		patterns.Add(pattern);
		
		// ---------------------------------------------------------------------------------
		
		
		
		
		// Pattern 1
		// ----------------------------
		
		pattern = new Pattern();
		
		// his animation's and sibling animation 
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_moustache1_tired_reverse", "evil_moustache2_tired_reverse"}));
		// his animation's and sibling animation
		pattern.subAttacksList.Add(new Attack(new List<string>{"*evil_moustache1_idle", "*evil_moustache2_idle"}));
	
		// delay
		pattern.subAttacksList.Add(new Attack(new List<string>{"-"}));
		// Pattern 1's numeric entries total 3.0 + 2.0 + 20.0 = 25.0; the 20.0 after the spawn step
		// is the longest gap in any pattern.
		pattern.subAttacksList.Add(new Attack(new List<string>{"3.0"}));
		
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_fireball2"}));
		
		// delay
		pattern.subAttacksList.Add(new Attack(new List<string>{"2.0"}));
		
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_spawn_evil"}));
		
		pattern.subAttacksList.Add(new Attack(new List<string>{"20.0"}));
		
		// his animation's and sibling animation
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_moustache1_tired", "evil_moustache2_tired"}));
		
		patterns.Add(pattern);
	
		
		// ---------------------------------------------------------------------------------
		
		
		// Pattern 2
		// ----------------------------
		
		pattern = new Pattern();
		
		// his animation's and sibling animation 
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_moustache1_tired_reverse", "evil_moustache2_tired_reverse"}));
		// his animation's and sibling animation
		pattern.subAttacksList.Add(new Attack(new List<string>{"*evil_moustache1_idle", "*evil_moustache2_idle"}));
		
		// delay
		pattern.subAttacksList.Add(new Attack(new List<string>{"-"}));
		// Pattern 2's numeric entries total 3.0 + three 2.0 + five 1.0 = 14.0.
		pattern.subAttacksList.Add(new Attack(new List<string>{"3.0"}));
		
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_fireball2"}));
		
		// delay
		pattern.subAttacksList.Add(new Attack(new List<string>{"2.0"}));
		
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_fireball1", "evil_fireball3"}));
		
		// delay
		pattern.subAttacksList.Add(new Attack(new List<string>{"2.0"}));
		
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_spawn_evil"}));
		
		// delay
		pattern.subAttacksList.Add(new Attack(new List<string>{"2.0"}));
		
		// Single fireballs on tracks 1, 2, 3, 2, 1 follow, each separated by 1.0.
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_fireball1"}));
		
		// delay
		pattern.subAttacksList.Add(new Attack(new List<string>{"1.0"}));
		
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_fireball2"}));
		
		// delay
		pattern.subAttacksList.Add(new Attack(new List<string>{"1.0"}));
		
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_fireball3"}));
		
		// delay
		pattern.subAttacksList.Add(new Attack(new List<string>{"1.0"}));
		
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_fireball2"}));
		
		// delay
		pattern.subAttacksList.Add(new Attack(new List<string>{"1.0"}));
		
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_fireball1"}));
		
		// delay
		pattern.subAttacksList.Add(new Attack(new List<string>{"1.0"}));

		// his animation's and sibling animation
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_moustache1_tired", "evil_moustache2_tired"}));
		
		patterns.Add(pattern);
	
		
		// ---------------------------------------------------------------------------------
		
		// Pattern 3
		// ----------------------------
		
		pattern = new Pattern();
		
		// his animation's and sibling animation 
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_moustache1_tired_reverse", "evil_moustache2_tired_reverse"}));
		// his animation's and sibling animation
		pattern.subAttacksList.Add(new Attack(new List<string>{"*evil_moustache1_idle", "*evil_moustache2_idle"}));
		
		// delay
		pattern.subAttacksList.Add(new Attack(new List<string>{"-"}));
		// Pattern 3's numeric entries total 3.0 + four 2.0 + fifteen 1.0 = 26.0.
		pattern.subAttacksList.Add(new Attack(new List<string>{"3.0"}));
		
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_spawn_evil"}));
		
		// delay
		pattern.subAttacksList.Add(new Attack(new List<string>{"2.0"}));
		
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_fireball1"}));
		
		// delay
		pattern.subAttacksList.Add(new Attack(new List<string>{"2.0"}));
		
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_fireball2"}));
		
		// delay
		pattern.subAttacksList.Add(new Attack(new List<string>{"2.0"}));
		
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_fireball3"}));
		
		// delay
		
		pattern.subAttacksList.Add(new Attack(new List<string>{"2.0"}));
		
		// The five steps from here, tracks 1+3, 2+3, 1+2, 1+3, then 2 alone, each followed by 1.0,
		// repeat three times before the closing tired pair.
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_fireball1","evil_fireball3"}));
		
		// delay
		pattern.subAttacksList.Add(new Attack(new List<string>{"1.0"}));
		
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_fireball2","evil_fireball3"}));
		
		// delay
		pattern.subAttacksList.Add(new Attack(new List<string>{"1.0"}));
		
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_fireball1","evil_fireball2"}));
		
		// delay
		pattern.subAttacksList.Add(new Attack(new List<string>{"1.0"}));
		
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_fireball1","evil_fireball3"}));
		
		// delay
		pattern.subAttacksList.Add(new Attack(new List<string>{"1.0"}));
		
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_fireball2"}));
		
		// delay
		pattern.subAttacksList.Add(new Attack(new List<string>{"1.0"}));
		
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_fireball1","evil_fireball3"}));
		
		// delay
		pattern.subAttacksList.Add(new Attack(new List<string>{"1.0"}));
		
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_fireball2","evil_fireball3"}));
		
		// delay
		pattern.subAttacksList.Add(new Attack(new List<string>{"1.0"}));
		
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_fireball1","evil_fireball2"}));
		
		// delay
		pattern.subAttacksList.Add(new Attack(new List<string>{"1.0"}));
		
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_fireball1","evil_fireball3"}));
		
		// delay
		pattern.subAttacksList.Add(new Attack(new List<string>{"1.0"}));
		
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_fireball2"}));
		
		// delay
		pattern.subAttacksList.Add(new Attack(new List<string>{"1.0"}));
		
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_fireball1","evil_fireball3"}));
		
		// delay
		pattern.subAttacksList.Add(new Attack(new List<string>{"1.0"}));
		
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_fireball2","evil_fireball3"}));
		
		// delay
		pattern.subAttacksList.Add(new Attack(new List<string>{"1.0"}));
		
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_fireball1","evil_fireball2"}));
		
		// delay
		pattern.subAttacksList.Add(new Attack(new List<string>{"1.0"}));
		
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_fireball1","evil_fireball3"}));
		
		// delay
		pattern.subAttacksList.Add(new Attack(new List<string>{"1.0"}));
		
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_fireball2"}));
		
		// delay
		pattern.subAttacksList.Add(new Attack(new List<string>{"1.0"}));

		// his animation's and sibling animation
		pattern.subAttacksList.Add(new Attack(new List<string>{"evil_moustache1_tired", "evil_moustache2_tired"}));
		
		patterns.Add(pattern);
	
		
		// ---------------------------------------------------------------------------------
		
	}
	
	/// <summary>
	/// Dictionary.Add throws on a repeated key, so each name may appear only once and the table
	/// must be empty when this runs.
	/// </summary>
	void GenerateAnimsToTrackMapping()
	{
		// mapping from sub-attack to track number
		animsToAreas.Add("evil_fireball1",new List<int>{1});
		animsToAreas.Add("evil_fireball2",new List<int>{2});
		animsToAreas.Add("evil_fireball3",new List<int>{3});
		// evil_fire_idle shares track 2 with evil_fireball2.
		animsToAreas.Add("evil_fire_idle",new List<int>{2});
		// All three moustache1 variants (idle, tired, tired_reverse) map to track 4, and all
		// moustache2 variants to track 6.
		animsToAreas.Add("evil_moustache1_idle",new List<int>{4});
		animsToAreas.Add("evil_moustache2_idle",new List<int>{6});
		animsToAreas.Add("evil_moustache1_tired",new List<int>{4});
		animsToAreas.Add("evil_moustache2_tired",new List<int>{6});
		animsToAreas.Add("evil_moustache1_tired_reverse",new List<int>{4});
		animsToAreas.Add("evil_moustache2_tired_reverse",new List<int>{6});
		animsToAreas.Add("evil_spawn_evil",new List<int>{5});
	}
	
	/// <summary>
	/// Returns the stored Pattern object itself, so changing its list changes the shared static
	/// data for every instance.
	/// </summary>
	public Pattern GetActualPattern()
	{
		return patterns[patternIdx];
	}
	
	
	/// <summary>
	/// A name missing from the table throws KeyNotFoundException; a '*'-prefixed name from a
	/// pattern is not a key, so the prefix has to be removed first.
	/// </summary>
	public int GetAnimToTrackMapping(string animationName)
	{
		return animsToAreas[animationName][0];
	}	
	
	/// <summary>
	/// Returns true only on the wrap. With four patterns, 2 becomes 3 and returns false, while 3
	/// becomes 4, which is &gt;= 4, so it resets to 0 and returns true.
	/// </summary>
	public bool PatternLevelUp()
	{
		patternIdx++;
		
		if(patternIdx >= patterns.Count)
		{
			patternIdx = 0;
			return true;
		}
		
		return false;
	}
	
	public class Attack
	{
		public List<string> subAttack = new List<string>();
		
		public Attack(List<string> animationNames)
		{
			// Keeps the caller's list instance, not a copy, replacing the empty list from the
			// field initializer.
			subAttack = animationNames;
		}
	}
	
	/// <summary>
	/// Ordered sequence of Attack steps, filled only by GeneratePatterns.
	/// </summary>
	public class Pattern
	{
		public List<Attack> subAttacksList = new List<Attack>();
	}
}
