/*
 * Keeps a diamonds-remaining count as the text of the attached GUIText component, stepping it by
 * string comparison instead of parsing a number. SetZero resets the text, and AddOne and MinusOne
 * each move it one step within 0 to 10, so the text needs to be set by SetZero before counting
 * starts.
 */
using System;

[Serializable]
public class GUIHUDDiamondsRemaining : UnityEngine.MonoBehaviour
{
	public GUIHUDDiamondsRemaining()
	{
	}

	public virtual void SetZero()
	{
		guiText.text = "0";
	}

	/// <summary>
	/// Matches the current text against each digit from 0 to 9 and writes the next one. At "10" or
	/// any other text nothing changes, so the count never goes above 10; for example, "4" becomes
	/// "5".
	/// </summary>
	public virtual void AddOne()
	{
		if (guiText.text == "0")
		{
			guiText.text = "1";
		}
		else
		{
			if (guiText.text == "1")
			{
				guiText.text = "2";
			}
			else
			{
				if (guiText.text == "2")
				{
					guiText.text = "3";
				}
				else
				{
					if (guiText.text == "3")
					{
						guiText.text = "4";
					}
					else
					{
						if (guiText.text == "4")
						{
							guiText.text = "5";
						}
						else
						{
							if (guiText.text == "5")
							{
								guiText.text = "6";
							}
							else
							{
								if (guiText.text == "6")
								{
									guiText.text = "7";
								}
								else
								{
									if (guiText.text == "7")
									{
										guiText.text = "8";
									}
									else
									{
										if (guiText.text == "8")
										{
											guiText.text = "9";
										}
										else
										{
											if (guiText.text == "9")
											{
												guiText.text = "10";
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
	}

	/// <summary>
	/// Mirrors AddOne, stepping "10" down through "1" to "0"; at "0" or any unmatched text the
	/// value stays, so it never goes negative.
	/// </summary>
	public virtual void MinusOne()
	{
		if (guiText.text == "10")
		{
			guiText.text = "9";
		}
		else
		{
			if (guiText.text == "9")
			{
				guiText.text = "8";
			}
			else
			{
				if (guiText.text == "8")
				{
					guiText.text = "7";
				}
				else
				{
					if (guiText.text == "7")
					{
						guiText.text = "6";
					}
					else
					{
						if (guiText.text == "6")
						{
							guiText.text = "5";
						}
						else
						{
							if (guiText.text == "5")
							{
								guiText.text = "4";
							}
							else
							{
								if (guiText.text == "4")
								{
									guiText.text = "3";
								}
								else
								{
									if (guiText.text == "3")
									{
										guiText.text = "2";
									}
									else
									{
										if (guiText.text == "2")
										{
											guiText.text = "1";
										}
										else
										{
											if (guiText.text == "1")
											{
												guiText.text = "0";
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
	}
}
