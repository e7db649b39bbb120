/// <summary>
/// The skill texts of heroes 0, 1 and 2, one a language.
/// </summary>
public class Localization {

	public string[] currentSkillText1;
	public string[] currentSkillText2;
	public string[] currentSkillText3;
}
