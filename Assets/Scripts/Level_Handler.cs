/*
 * Shows the game objects for the mission and level stored in PlayerPrefs under "SelectMission" and
 * "SelectLevel", and hides the others. Start clears IsInstantiated and calls Handle_Missions.
 * Handle_Missions activates the chosen entry of Mission and hands control to the one
 * Handle_Level0N method that matches it. That method reads "SelectLevel" and, for any value from 1
 * to 8, runs the same loop over its own Level_Mission_0N array, turning on the chosen level and
 * turning off the rest. The loop counter is the shared field level, and TotalLevels sets how many
 * entries each level array must hold.
 */
using System;
using UnityEngine;

[Serializable]
public class Level_Handler : MonoBehaviour
{
	/// <summary>
	/// Mission root objects, indexed by mission number minus one. Handle_Missions reads indices 0
	/// to 3, so this array must hold at least four entries or the loop throws
	/// IndexOutOfRangeException.
	/// </summary>
	public GameObject[] Mission;
	/// <summary>
	/// Level objects for mission 1, indexed by level minus one. With TotalLevels at 8 the loop
	/// touches indices 0 to 7, so the array needs at least eight entries.
	/// </summary>
	public GameObject[] Level_Mission_01;
	/// <summary>
	/// Level objects for mission 2, used only by Handle_Level02, with the same eight-entry
	/// requirement.
	/// </summary>
	public GameObject[] Level_Mission_02;
	/// <summary>
	/// Level objects for mission 3, used only by Handle_Level03, with the same eight-entry
	/// requirement.
	/// </summary>
	public GameObject[] Level_Mission_03;
	/// <summary>
	/// Level objects for mission 4, used only by Handle_Level04, with the same eight-entry
	/// requirement.
	/// </summary>
	public GameObject[] Level_Mission_04;

	/// <summary>
	/// Only ever set to false in this class, so every IsInstantiated check passes and the level
	/// objects are toggled on each call.
	/// </summary>
	public bool IsInstantiated;

	/// <summary>
	/// Upper bound of every level loop, set to 8 in the constructor. Unity applies serialized
	/// Inspector values after construction, so a scene value replaces it. The branches still only
	/// accept SelectLevel 1 to 8, whatever this holds.
	/// </summary>
	public int TotalLevels;

	/// <summary>
	/// Loop counter kept as a field and shared by all four Handle_Level methods. After a full loop
	/// it is left at TotalLevels + 1, which is 9 with the default.
	/// </summary>
	private int level;

	/// <summary>
	/// Sets the default level count before Unity applies any serialized values to this component.
	/// </summary>
	public Level_Handler()
	{
		TotalLevels = 8;
	}

	/// <summary>
	/// Runs once when the scene starts, so the objects are chosen from whatever PlayerPrefs held at
	/// load time. Later changes to the keys take effect only when Handle_Missions is called again.
	/// </summary>
	public virtual void Start()
	{
		// Clears the flag before Handle_Missions reaches the level handlers that test it.
		IsInstantiated = false;
		Handle_Missions();
	}

	public virtual void Handle_Missions()
	{
		// Walks missions 1 to 4 and sets every Mission entry, so exactly one root is active when
		// SelectMission is in range. Example: SelectMission 3 turns off entries 0 and 1, turns on
		// entry 2 and runs Handle_Level03, then turns off entry 3. A missing key reads as 0 and a
		// value above 4 matches nothing, which leaves all four off and calls no level handler.
		for (int i = 1; i < 5; i++)
		{
			// The key is read again on each pass; nothing in this method writes it, so every pass
			// compares against the same stored value.
			if (PlayerPrefs.GetInt("SelectMission") == i)
			{
				Mission[i - 1].SetActive(true);
				// Only the matched mission's level array is updated; the other three level arrays
				// keep whatever active state they already had.
				if (i == 1)
				{
					Handle_Level01();
				}
				else
				{
					if (i == 2)
					{
						Handle_Level02();
					}
					else
					{
						if (i == 3)
						{
							Handle_Level03();
						}
						else
						{
							if (i == 4)
							{
								Handle_Level04();
							}
						}
					}
				}
			}
			else
			{
				// Non-matching missions are switched off on every call, including ones that were
				// never on.
				Mission[i - 1].SetActive(false);
			}
		}
	}

	/// <summary>
	/// Enables the chosen level of mission 1 and disables the rest. SelectLevel is read once into
	/// selectedLevel to pick a branch, and each branch from 1 through 8 runs the same loop. A value
	/// of 0 (missing key) or above 8 matches no branch and leaves every Level_Mission_01 object as
	/// it was.
	/// </summary>
	public virtual void Handle_Level01()
	{
		int selectedLevel = PlayerPrefs.GetInt("SelectLevel");
		// Level 1 case. The branches below differ only in the value they test, so the chain acts
		// as a range check for 1 to 8.
		if (selectedLevel == 1)
		{
			if (!IsInstantiated)
			{
				// Trace for SelectLevel 1: level 1 matches and index 0 is switched on, then levels
				// 2 to 8 switch off indices 1 to 7.
				for (level = 1; level <= TotalLevels; level++)
				{
					// Compares against a fresh PlayerPrefs read rather than selectedLevel; both
					// hold the same number because the loop never writes the key.
					if (PlayerPrefs.GetInt("SelectLevel") == level)
					{
						// Inside this branch SelectLevel equals level, so this index is the same
						// as the level - 1 used in the else branch.
						Level_Mission_01[PlayerPrefs.GetInt("SelectLevel") - 1].SetActive(true);
					}
					else
					{
						// Every non-selected index is set inactive explicitly, so a level left on
						// by an earlier call is turned off here.
						Level_Mission_01[level - 1].SetActive(false);
					}
				}
				IsInstantiated = false;
			}
		}
		else
		{
			// Level 2 case: index 1 is turned on, and indices 0 and 2 to 7 are turned off.
			if (selectedLevel == 2)
			{
				if (!IsInstantiated)
				{
					for (level = 1; level <= TotalLevels; level++)
					{
						if (PlayerPrefs.GetInt("SelectLevel") == level)
						{
							Level_Mission_01[PlayerPrefs.GetInt("SelectLevel") - 1].SetActive(true);
						}
						else
						{
							Level_Mission_01[level - 1].SetActive(false);
						}
					}
					IsInstantiated = false;
				}
			}
			else
			{
				// Level 3 case: index 2 on, the other seven off.
				if (selectedLevel == 3)
				{
					if (!IsInstantiated)
					{
						for (level = 1; level <= TotalLevels; level++)
						{
							if (PlayerPrefs.GetInt("SelectLevel") == level)
							{
								Level_Mission_01[PlayerPrefs.GetInt("SelectLevel") - 1].SetActive(true);
							}
							else
							{
								Level_Mission_01[level - 1].SetActive(false);
							}
						}
						IsInstantiated = false;
					}
				}
				else
				{
					// Level 4 case: index 3 on, indices 0 to 2 and 4 to 7 off.
					if (selectedLevel == 4)
					{
						if (!IsInstantiated)
						{
							for (level = 1; level <= TotalLevels; level++)
							{
								if (PlayerPrefs.GetInt("SelectLevel") == level)
								{
									Level_Mission_01[PlayerPrefs.GetInt("SelectLevel") - 1].SetActive(true);
								}
								else
								{
									Level_Mission_01[level - 1].SetActive(false);
								}
							}
							IsInstantiated = false;
						}
					}
					else
					{
						// Level 5 case: index 4 on, the other seven off.
						if (selectedLevel == 5)
						{
							if (!IsInstantiated)
							{
								for (level = 1; level <= TotalLevels; level++)
								{
									if (PlayerPrefs.GetInt("SelectLevel") == level)
									{
										Level_Mission_01[PlayerPrefs.GetInt("SelectLevel") - 1].SetActive(true);
									}
									else
									{
										Level_Mission_01[level - 1].SetActive(false);
									}
								}
								IsInstantiated = false;
							}
						}
						else
						{
							// Level 6 case: index 5 on, the other seven off.
							if (selectedLevel == 6)
							{
								if (!IsInstantiated)
								{
									for (level = 1; level <= TotalLevels; level++)
									{
										if (PlayerPrefs.GetInt("SelectLevel") == level)
										{
											Level_Mission_01[PlayerPrefs.GetInt("SelectLevel") - 1].SetActive(true);
										}
										else
										{
											Level_Mission_01[level - 1].SetActive(false);
										}
									}
									IsInstantiated = false;
								}
							}
							else
							{
								// Level 7 case: index 6 on, the other seven off.
								if (selectedLevel == 7)
								{
									if (!IsInstantiated)
									{
										for (level = 1; level <= TotalLevels; level++)
										{
											if (PlayerPrefs.GetInt("SelectLevel") == level)
											{
												Level_Mission_01[PlayerPrefs.GetInt("SelectLevel") - 1].SetActive(true);
											}
											else
											{
												Level_Mission_01[level - 1].SetActive(false);
											}
										}
										IsInstantiated = false;
									}
								}
								else
								{
									// Level 8 case, the highest value handled: index 7 on and
									// indices 0 to 6 off, after which level becomes 9 and the loop
									// ends.
									if (selectedLevel == 8)
									{
										if (!IsInstantiated)
										{
											for (level = 1; level <= TotalLevels; level++)
											{
												if (PlayerPrefs.GetInt("SelectLevel") == level)
												{
													Level_Mission_01[PlayerPrefs.GetInt("SelectLevel") - 1].SetActive(true);
												}
												else
												{
													Level_Mission_01[level - 1].SetActive(false);
												}
											}
											IsInstantiated = false;
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Applies the same selection as Handle_Level01 to Level_Mission_02, and is reached only when
	/// SelectMission is 2. Values of SelectLevel outside 1 to 8 change nothing.
	/// </summary>
	public virtual void Handle_Level02()
	{
		int selectedLevel = PlayerPrefs.GetInt("SelectLevel");
		if (selectedLevel == 1)
		{
			if (!IsInstantiated)
			{
				// Example with SelectLevel 4: indices 0 to 2 go off, index 3 goes on, and indices
				// 4 to 7 go off.
				for (level = 1; level <= TotalLevels; level++)
				{
					if (PlayerPrefs.GetInt("SelectLevel") == level)
					{
						Level_Mission_02[PlayerPrefs.GetInt("SelectLevel") - 1].SetActive(true);
					}
					else
					{
						Level_Mission_02[level - 1].SetActive(false);
					}
				}
				IsInstantiated = false;
			}
		}
		else
		{
			// Level 2 of mission 2: index 1 on, the rest off.
			if (selectedLevel == 2)
			{
				if (!IsInstantiated)
				{
					for (level = 1; level <= TotalLevels; level++)
					{
						if (PlayerPrefs.GetInt("SelectLevel") == level)
						{
							Level_Mission_02[PlayerPrefs.GetInt("SelectLevel") - 1].SetActive(true);
						}
						else
						{
							Level_Mission_02[level - 1].SetActive(false);
						}
					}
					IsInstantiated = false;
				}
			}
			else
			{
				if (selectedLevel == 3)
				{
					if (!IsInstantiated)
					{
						for (level = 1; level <= TotalLevels; level++)
						{
							if (PlayerPrefs.GetInt("SelectLevel") == level)
							{
								Level_Mission_02[PlayerPrefs.GetInt("SelectLevel") - 1].SetActive(true);
							}
							else
							{
								Level_Mission_02[level - 1].SetActive(false);
							}
						}
						IsInstantiated = false;
					}
				}
				else
				{
					if (selectedLevel == 4)
					{
						if (!IsInstantiated)
						{
							for (level = 1; level <= TotalLevels; level++)
							{
								if (PlayerPrefs.GetInt("SelectLevel") == level)
								{
									Level_Mission_02[PlayerPrefs.GetInt("SelectLevel") - 1].SetActive(true);
								}
								else
								{
									Level_Mission_02[level - 1].SetActive(false);
								}
							}
							IsInstantiated = false;
						}
					}
					else
					{
						if (selectedLevel == 5)
						{
							if (!IsInstantiated)
							{
								for (level = 1; level <= TotalLevels; level++)
								{
									if (PlayerPrefs.GetInt("SelectLevel") == level)
									{
										Level_Mission_02[PlayerPrefs.GetInt("SelectLevel") - 1].SetActive(true);
									}
									else
									{
										Level_Mission_02[level - 1].SetActive(false);
									}
								}
								IsInstantiated = false;
							}
						}
						else
						{
							if (selectedLevel == 6)
							{
								if (!IsInstantiated)
								{
									for (level = 1; level <= TotalLevels; level++)
									{
										if (PlayerPrefs.GetInt("SelectLevel") == level)
										{
											Level_Mission_02[PlayerPrefs.GetInt("SelectLevel") - 1].SetActive(true);
										}
										else
										{
											Level_Mission_02[level - 1].SetActive(false);
										}
									}
									IsInstantiated = false;
								}
							}
							else
							{
								if (selectedLevel == 7)
								{
									if (!IsInstantiated)
									{
										for (level = 1; level <= TotalLevels; level++)
										{
											if (PlayerPrefs.GetInt("SelectLevel") == level)
											{
												Level_Mission_02[PlayerPrefs.GetInt("SelectLevel") - 1].SetActive(true);
											}
											else
											{
												Level_Mission_02[level - 1].SetActive(false);
											}
										}
										IsInstantiated = false;
									}
								}
								else
								{
									// Level 8 of mission 2 touches the last required index, 7.
									if (selectedLevel == 8)
									{
										if (!IsInstantiated)
										{
											for (level = 1; level <= TotalLevels; level++)
											{
												if (PlayerPrefs.GetInt("SelectLevel") == level)
												{
													Level_Mission_02[PlayerPrefs.GetInt("SelectLevel") - 1].SetActive(true);
												}
												else
												{
													Level_Mission_02[level - 1].SetActive(false);
												}
											}
											IsInstantiated = false;
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Applies the same selection to Level_Mission_03, and is reached only when SelectMission is 3.
	/// It reuses the shared level field as its counter.
	/// </summary>
	public virtual void Handle_Level03()
	{
		int selectedLevel = PlayerPrefs.GetInt("SelectLevel");
		if (selectedLevel == 1)
		{
			if (!IsInstantiated)
			{
				// Example with SelectLevel 6: indices 0 to 4 go off, index 5 goes on, and index 6
				// and 7 go off.
				for (level = 1; level <= TotalLevels; level++)
				{
					if (PlayerPrefs.GetInt("SelectLevel") == level)
					{
						Level_Mission_03[PlayerPrefs.GetInt("SelectLevel") - 1].SetActive(true);
					}
					else
					{
						Level_Mission_03[level - 1].SetActive(false);
					}
				}
				IsInstantiated = false;
			}
		}
		else
		{
			if (selectedLevel == 2)
			{
				if (!IsInstantiated)
				{
					for (level = 1; level <= TotalLevels; level++)
					{
						if (PlayerPrefs.GetInt("SelectLevel") == level)
						{
							Level_Mission_03[PlayerPrefs.GetInt("SelectLevel") - 1].SetActive(true);
						}
						else
						{
							Level_Mission_03[level - 1].SetActive(false);
						}
					}
					IsInstantiated = false;
				}
			}
			else
			{
				if (selectedLevel == 3)
				{
					if (!IsInstantiated)
					{
						for (level = 1; level <= TotalLevels; level++)
						{
							if (PlayerPrefs.GetInt("SelectLevel") == level)
							{
								Level_Mission_03[PlayerPrefs.GetInt("SelectLevel") - 1].SetActive(true);
							}
							else
							{
								Level_Mission_03[level - 1].SetActive(false);
							}
						}
						IsInstantiated = false;
					}
				}
				else
				{
					if (selectedLevel == 4)
					{
						if (!IsInstantiated)
						{
							for (level = 1; level <= TotalLevels; level++)
							{
								if (PlayerPrefs.GetInt("SelectLevel") == level)
								{
									Level_Mission_03[PlayerPrefs.GetInt("SelectLevel") - 1].SetActive(true);
								}
								else
								{
									Level_Mission_03[level - 1].SetActive(false);
								}
							}
							IsInstantiated = false;
						}
					}
					else
					{
						if (selectedLevel == 5)
						{
							if (!IsInstantiated)
							{
								for (level = 1; level <= TotalLevels; level++)
								{
									if (PlayerPrefs.GetInt("SelectLevel") == level)
									{
										Level_Mission_03[PlayerPrefs.GetInt("SelectLevel") - 1].SetActive(true);
									}
									else
									{
										Level_Mission_03[level - 1].SetActive(false);
									}
								}
								IsInstantiated = false;
							}
						}
						else
						{
							if (selectedLevel == 6)
							{
								if (!IsInstantiated)
								{
									for (level = 1; level <= TotalLevels; level++)
									{
										if (PlayerPrefs.GetInt("SelectLevel") == level)
										{
											Level_Mission_03[PlayerPrefs.GetInt("SelectLevel") - 1].SetActive(true);
										}
										else
										{
											Level_Mission_03[level - 1].SetActive(false);
										}
									}
									IsInstantiated = false;
								}
							}
							else
							{
								if (selectedLevel == 7)
								{
									if (!IsInstantiated)
									{
										for (level = 1; level <= TotalLevels; level++)
										{
											if (PlayerPrefs.GetInt("SelectLevel") == level)
											{
												Level_Mission_03[PlayerPrefs.GetInt("SelectLevel") - 1].SetActive(true);
											}
											else
											{
												Level_Mission_03[level - 1].SetActive(false);
											}
										}
										IsInstantiated = false;
									}
								}
								else
								{
									// Level 8 of mission 3: index 7 on and indices 0 to 6 off.
									if (selectedLevel == 8)
									{
										if (!IsInstantiated)
										{
											for (level = 1; level <= TotalLevels; level++)
											{
												if (PlayerPrefs.GetInt("SelectLevel") == level)
												{
													Level_Mission_03[PlayerPrefs.GetInt("SelectLevel") - 1].SetActive(true);
												}
												else
												{
													Level_Mission_03[level - 1].SetActive(false);
												}
											}
											IsInstantiated = false;
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Applies the same selection to Level_Mission_04, and is reached only when SelectMission is 4,
	/// the last mission Handle_Missions checks.
	/// </summary>
	public virtual void Handle_Level04()
	{
		int selectedLevel = PlayerPrefs.GetInt("SelectLevel");
		if (selectedLevel == 1)
		{
			if (!IsInstantiated)
			{
				// Example with SelectLevel 2: index 0 goes off, index 1 goes on, and indices 2 to
				// 7 go off.
				for (level = 1; level <= TotalLevels; level++)
				{
					if (PlayerPrefs.GetInt("SelectLevel") == level)
					{
						Level_Mission_04[PlayerPrefs.GetInt("SelectLevel") - 1].SetActive(true);
					}
					else
					{
						Level_Mission_04[level - 1].SetActive(false);
					}
				}
				IsInstantiated = false;
			}
		}
		else
		{
			if (selectedLevel == 2)
			{
				if (!IsInstantiated)
				{
					for (level = 1; level <= TotalLevels; level++)
					{
						if (PlayerPrefs.GetInt("SelectLevel") == level)
						{
							Level_Mission_04[PlayerPrefs.GetInt("SelectLevel") - 1].SetActive(true);
						}
						else
						{
							Level_Mission_04[level - 1].SetActive(false);
						}
					}
					IsInstantiated = false;
				}
			}
			else
			{
				if (selectedLevel == 3)
				{
					if (!IsInstantiated)
					{
						for (level = 1; level <= TotalLevels; level++)
						{
							if (PlayerPrefs.GetInt("SelectLevel") == level)
							{
								Level_Mission_04[PlayerPrefs.GetInt("SelectLevel") - 1].SetActive(true);
							}
							else
							{
								Level_Mission_04[level - 1].SetActive(false);
							}
						}
						IsInstantiated = false;
					}
				}
				else
				{
					if (selectedLevel == 4)
					{
						if (!IsInstantiated)
						{
							for (level = 1; level <= TotalLevels; level++)
							{
								if (PlayerPrefs.GetInt("SelectLevel") == level)
								{
									Level_Mission_04[PlayerPrefs.GetInt("SelectLevel") - 1].SetActive(true);
								}
								else
								{
									Level_Mission_04[level - 1].SetActive(false);
								}
							}
							IsInstantiated = false;
						}
					}
					else
					{
						if (selectedLevel == 5)
						{
							if (!IsInstantiated)
							{
								for (level = 1; level <= TotalLevels; level++)
								{
									if (PlayerPrefs.GetInt("SelectLevel") == level)
									{
										Level_Mission_04[PlayerPrefs.GetInt("SelectLevel") - 1].SetActive(true);
									}
									else
									{
										Level_Mission_04[level - 1].SetActive(false);
									}
								}
								IsInstantiated = false;
							}
						}
						else
						{
							if (selectedLevel == 6)
							{
								if (!IsInstantiated)
								{
									for (level = 1; level <= TotalLevels; level++)
									{
										if (PlayerPrefs.GetInt("SelectLevel") == level)
										{
											Level_Mission_04[PlayerPrefs.GetInt("SelectLevel") - 1].SetActive(true);
										}
										else
										{
											Level_Mission_04[level - 1].SetActive(false);
										}
									}
									IsInstantiated = false;
								}
							}
							else
							{
								if (selectedLevel == 7)
								{
									if (!IsInstantiated)
									{
										for (level = 1; level <= TotalLevels; level++)
										{
											if (PlayerPrefs.GetInt("SelectLevel") == level)
											{
												Level_Mission_04[PlayerPrefs.GetInt("SelectLevel") - 1].SetActive(true);
											}
											else
											{
												Level_Mission_04[level - 1].SetActive(false);
											}
										}
										IsInstantiated = false;
									}
								}
								else
								{
									// Level 8 of mission 4: index 7 on and the other seven off.
									if (selectedLevel == 8)
									{
										if (!IsInstantiated)
										{
											for (level = 1; level <= TotalLevels; level++)
											{
												if (PlayerPrefs.GetInt("SelectLevel") == level)
												{
													Level_Mission_04[PlayerPrefs.GetInt("SelectLevel") - 1].SetActive(true);
												}
												else
												{
													Level_Mission_04[level - 1].SetActive(false);
												}
											}
											IsInstantiated = false;
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Has an empty body, so calling it does nothing.
	/// </summary>
	public virtual void Main()
	{
	}
}
