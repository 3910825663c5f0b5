/*
 * Builds a fixed script of dialogs when the type is initialized: one MetaDialog per listed wave,
 * one more for wave 30's boss exchange and one for the end of the game, plus one MetaSentence per
 * line. Each sentence field is assigned through CreateSentence or CreateSentence2. These build the
 * sentence from its dialog, a text id from SK_TextFactory, three character slots, a mood and a
 * text alignment, then register it on the dialog with AddSentence. C# runs static field
 * initializers from top to bottom, so every dialog field must stay above every sentence field.
 * Each dialog also receives its AddSentence calls in the order its sentence fields appear. All
 * fields are public and static, so other code can reach a whole dialog or a single sentence by
 * name.
 */
using System;

[Serializable]
public class MetaDialogEnum
{
  /// <summary>
  /// Dialog containers, one per scripted moment. They must be declared before any sentence field.
  /// If a sentence were initialized above its dialog, CreateSentence would receive null and
  /// metaDialog.AddSentence would throw. That exception surfaces as a TypeInitializationException,
  /// and the whole class stays unusable for the rest of the run. Only waves 1, 2, 4, 6, 8, 9, 10,
  /// 12, 13, 14, 16, 18, 20, 21, 24, 26, 30, 31, 34 and 37 get a dialog object here.
  /// </summary>
  public static MetaDialog DIALOG_WAVE_1 = new MetaDialog();
  public static MetaDialog DIALOG_WAVE_2 = new MetaDialog();
  public static MetaDialog DIALOG_WAVE_4 = new MetaDialog();
  public static MetaDialog DIALOG_WAVE_6 = new MetaDialog();
  public static MetaDialog DIALOG_WAVE_8 = new MetaDialog();
  public static MetaDialog DIALOG_WAVE_9 = new MetaDialog();
  public static MetaDialog DIALOG_WAVE_10 = new MetaDialog();
  public static MetaDialog DIALOG_WAVE_12 = new MetaDialog();
  public static MetaDialog DIALOG_WAVE_13 = new MetaDialog();
  public static MetaDialog DIALOG_WAVE_14 = new MetaDialog();
  public static MetaDialog DIALOG_WAVE_16 = new MetaDialog();
  public static MetaDialog DIALOG_WAVE_18 = new MetaDialog();
  public static MetaDialog DIALOG_WAVE_20 = new MetaDialog();
  public static MetaDialog DIALOG_WAVE_21 = new MetaDialog();
  public static MetaDialog DIALOG_WAVE_24 = new MetaDialog();
  public static MetaDialog DIALOG_WAVE_26 = new MetaDialog();
  public static MetaDialog DIALOG_WAVE_30 = new MetaDialog();
  /// <summary>
  /// A second dialog for wave 30, separate from DIALOG_WAVE_30. Its sentences are the BIGBOSS
  /// fields further down, where ENEMY_BOSS1, ENEMY_BOSS2 and ENEMY_BOSS3 all speak.
  /// </summary>
  public static MetaDialog DIALOG_WAVE_30_BIG_BOSS = new MetaDialog();
  /// <summary>
  /// Tied to no wave number. Its place among the dialog fields does not matter, because every
  /// dialog exists before the first sentence is built. Its sentences sit between those of wave 30's
  /// boss dialog and those of wave 31.
  /// </summary>
  public static MetaDialog DIALOG_END_GAME = new MetaDialog();
  public static MetaDialog DIALOG_WAVE_31 = new MetaDialog();
  public static MetaDialog DIALOG_WAVE_34 = new MetaDialog();
  public static MetaDialog DIALOG_WAVE_37 = new MetaDialog();

  /// <summary>
  /// Each sentence field below both creates its sentence and registers it on the dialog given as
  /// the first argument. Within one dialog, the field order is therefore the order of its
  /// AddSentence calls, and moving a field changes where it falls in that sequence. In every call
  /// in this class, only the first character slot names a character; the second slot and the
  /// talking slot both get ModelDialogPersoEnum.NULL. Wave 1 opens with HERO, NORMAL mood and the
  /// LEFT alignment that CreateSentence applies.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_1_0 = CreateSentence(DIALOG_WAVE_1, SK_TextFactory.ID_DIALOG_WAVE_1_0, ModelDialogPersoEnum.HERO, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  /// <summary>
  /// Wave 1 has three sentences, 1_0 to 1_2, alternating the first slot between HERO,
  /// ENEMY_SOLDIER1 and HERO again.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_1_1 = CreateSentence(DIALOG_WAVE_1, SK_TextFactory.ID_DIALOG_WAVE_1_1, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_1_2 = CreateSentence(DIALOG_WAVE_1, SK_TextFactory.ID_DIALOG_WAVE_1_2, ModelDialogPersoEnum.HERO, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  /// <summary>
  /// Wave 2 has seven sentences, 2_0 through 2_6, alternating mostly between ENEMY_BLADE and
  /// ENEMY_SOLDIER1. Only 2_1 and 2_4 use the CUT mood; all the others use NORMAL.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_2_0 = CreateSentence(DIALOG_WAVE_2, SK_TextFactory.ID_DIALOG_WAVE_2_0, ModelDialogPersoEnum.ENEMY_BLADE, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_2_1 = CreateSentence(DIALOG_WAVE_2, SK_TextFactory.ID_DIALOG_WAVE_2_1, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.CUT);

  public static MetaSentence ID_DIALOG_WAVE_2_2 = CreateSentence(DIALOG_WAVE_2, SK_TextFactory.ID_DIALOG_WAVE_2_2, ModelDialogPersoEnum.ENEMY_BLADE, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_2_3 = CreateSentence(DIALOG_WAVE_2, SK_TextFactory.ID_DIALOG_WAVE_2_3, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_2_4 = CreateSentence(DIALOG_WAVE_2, SK_TextFactory.ID_DIALOG_WAVE_2_4, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.CUT);

  public static MetaSentence ID_DIALOG_WAVE_2_5 = CreateSentence(DIALOG_WAVE_2, SK_TextFactory.ID_DIALOG_WAVE_2_5, ModelDialogPersoEnum.ENEMY_BLADE, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_2_6 = CreateSentence(DIALOG_WAVE_2, SK_TextFactory.ID_DIALOG_WAVE_2_6, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  /// <summary>
  /// Wave 4 opens with four ENEMY_SOLDIER1 lines in a row, 4_0 through 4_3, all NORMAL.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_4_0 = CreateSentence(DIALOG_WAVE_4, SK_TextFactory.ID_DIALOG_WAVE_4_0, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_4_1 = CreateSentence(DIALOG_WAVE_4, SK_TextFactory.ID_DIALOG_WAVE_4_1, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_4_2 = CreateSentence(DIALOG_WAVE_4, SK_TextFactory.ID_DIALOG_WAVE_4_2, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_4_3 = CreateSentence(DIALOG_WAVE_4, SK_TextFactory.ID_DIALOG_WAVE_4_3, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  /// <summary>
  /// The nine SPAM fields are registered on DIALOG_WAVE_4 between 4_3 and 4_4, all with
  /// ENEMY_VIRUSED and the VIRUSED mood. They use only three text ids: SPAM_1 for fields 1, 2, 3, 5
  /// and 8, SPAM_2 for field 4, and SPAM_3 for fields 6, 7 and 9. The field suffixes only count the
  /// sentences, so changing one text affects every field that shares it.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_4_SPAM_1 = CreateSentence(DIALOG_WAVE_4, SK_TextFactory.ID_DIALOG_WAVE_4_SPAM_1, ModelDialogPersoEnum.ENEMY_VIRUSED, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.VIRUSED);

  /// <summary>
  /// Same text id as SPAM_1. A separate MetaSentence object is still created and registered, so the
  /// dialog receives it as its own sentence.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_4_SPAM_2 = CreateSentence(DIALOG_WAVE_4, SK_TextFactory.ID_DIALOG_WAVE_4_SPAM_1, ModelDialogPersoEnum.ENEMY_VIRUSED, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.VIRUSED);

  public static MetaSentence ID_DIALOG_WAVE_4_SPAM_3 = CreateSentence(DIALOG_WAVE_4, SK_TextFactory.ID_DIALOG_WAVE_4_SPAM_1, ModelDialogPersoEnum.ENEMY_VIRUSED, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.VIRUSED);

  /// <summary>
  /// Uses text SPAM_2; no other field in this class does.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_4_SPAM_4 = CreateSentence(DIALOG_WAVE_4, SK_TextFactory.ID_DIALOG_WAVE_4_SPAM_2, ModelDialogPersoEnum.ENEMY_VIRUSED, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.VIRUSED);

  public static MetaSentence ID_DIALOG_WAVE_4_SPAM_5 = CreateSentence(DIALOG_WAVE_4, SK_TextFactory.ID_DIALOG_WAVE_4_SPAM_1, ModelDialogPersoEnum.ENEMY_VIRUSED, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.VIRUSED);

  /// <summary>
  /// The first of three uses of text SPAM_3, in fields 6, 7 and 9.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_4_SPAM_6 = CreateSentence(DIALOG_WAVE_4, SK_TextFactory.ID_DIALOG_WAVE_4_SPAM_3, ModelDialogPersoEnum.ENEMY_VIRUSED, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.VIRUSED);

  public static MetaSentence ID_DIALOG_WAVE_4_SPAM_7 = CreateSentence(DIALOG_WAVE_4, SK_TextFactory.ID_DIALOG_WAVE_4_SPAM_3, ModelDialogPersoEnum.ENEMY_VIRUSED, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.VIRUSED);

  /// <summary>
  /// The fifth and last field built on text SPAM_1.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_4_SPAM_8 = CreateSentence(DIALOG_WAVE_4, SK_TextFactory.ID_DIALOG_WAVE_4_SPAM_1, ModelDialogPersoEnum.ENEMY_VIRUSED, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.VIRUSED);

  public static MetaSentence ID_DIALOG_WAVE_4_SPAM_9 = CreateSentence(DIALOG_WAVE_4, SK_TextFactory.ID_DIALOG_WAVE_4_SPAM_3, ModelDialogPersoEnum.ENEMY_VIRUSED, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.VIRUSED);

  /// <summary>
  /// Regular text ids resume after the spam run. Sentences 4_4 through 4_6 go to ENEMY_BLADE with
  /// NORMAL mood.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_4_4 = CreateSentence(DIALOG_WAVE_4, SK_TextFactory.ID_DIALOG_WAVE_4_4, ModelDialogPersoEnum.ENEMY_BLADE, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_4_5 = CreateSentence(DIALOG_WAVE_4, SK_TextFactory.ID_DIALOG_WAVE_4_5, ModelDialogPersoEnum.ENEMY_BLADE, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_4_6 = CreateSentence(DIALOG_WAVE_4, SK_TextFactory.ID_DIALOG_WAVE_4_6, ModelDialogPersoEnum.ENEMY_BLADE, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  /// <summary>
  /// ENEMY_VIRUSED again, but with the NORMAL mood rather than the VIRUSED mood of the SPAM lines.
  /// It is the last sentence registered on wave 4.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_4_7 = CreateSentence(DIALOG_WAVE_4, SK_TextFactory.ID_DIALOG_WAVE_4_7, ModelDialogPersoEnum.ENEMY_VIRUSED, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  /// <summary>
  /// Wave 6 uses nested ids such as 6_0_0 and 6_1_0. Each is an ordinary sentence of the same
  /// dialog, declared right after the line it extends and given the same character.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_6_0 = CreateSentence(DIALOG_WAVE_6, SK_TextFactory.ID_DIALOG_WAVE_6_0, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_6_0_0 = CreateSentence(DIALOG_WAVE_6, SK_TextFactory.ID_DIALOG_WAVE_6_0_0, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_6_1 = CreateSentence(DIALOG_WAVE_6, SK_TextFactory.ID_DIALOG_WAVE_6_1, ModelDialogPersoEnum.ENEMY_RUNNER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_6_1_0 = CreateSentence(DIALOG_WAVE_6, SK_TextFactory.ID_DIALOG_WAVE_6_1_0, ModelDialogPersoEnum.ENEMY_RUNNER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_6_2 = CreateSentence(DIALOG_WAVE_6, SK_TextFactory.ID_DIALOG_WAVE_6_2, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  /// <summary>
  /// CUT on ENEMY_RUNNER's last line, just before the centered closing line.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_6_3 = CreateSentence(DIALOG_WAVE_6, SK_TextFactory.ID_DIALOG_WAVE_6_3, ModelDialogPersoEnum.ENEMY_RUNNER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.CUT);
  
  /// <summary>
  /// CreateSentence2 is used wherever a sentence needs an alignment other than LEFT; here it is
  /// CENTER with the SHAKING_FOREVER mood. The only other SHAKING_FOREVER line is the hero's 12_3,
  /// also centered.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_6_4 = CreateSentence2(DIALOG_WAVE_6, SK_TextFactory.ID_DIALOG_WAVE_6_4, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.SHAKING_FOREVER, TextFormatAlign.CENTER);

  /// <summary>
  /// Wave 8 repeats wave 6's layout of main ids with _0 and _1_x sub-ids. Here both 8_1_0 and 8_1_1
  /// stay with ENEMY_RUNNER after 8_1.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_8_0 = CreateSentence(DIALOG_WAVE_8, SK_TextFactory.ID_DIALOG_WAVE_8_0, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_8_0_0 = CreateSentence(DIALOG_WAVE_8, SK_TextFactory.ID_DIALOG_WAVE_8_0_0, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_8_1 = CreateSentence(DIALOG_WAVE_8, SK_TextFactory.ID_DIALOG_WAVE_8_1, ModelDialogPersoEnum.ENEMY_RUNNER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_8_1_0 = CreateSentence(DIALOG_WAVE_8, SK_TextFactory.ID_DIALOG_WAVE_8_1_0, ModelDialogPersoEnum.ENEMY_RUNNER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  public static MetaSentence ID_DIALOG_WAVE_8_1_1 = CreateSentence(DIALOG_WAVE_8, SK_TextFactory.ID_DIALOG_WAVE_8_1_1, ModelDialogPersoEnum.ENEMY_RUNNER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  public static MetaSentence ID_DIALOG_WAVE_8_2 = CreateSentence(DIALOG_WAVE_8, SK_TextFactory.ID_DIALOG_WAVE_8_2, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_8_3 = CreateSentence(DIALOG_WAVE_8, SK_TextFactory.ID_DIALOG_WAVE_8_3, ModelDialogPersoEnum.ENEMY_RUNNER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_8_4 = CreateSentence(DIALOG_WAVE_8, SK_TextFactory.ID_DIALOG_WAVE_8_4, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  /// <summary>
  /// Wave 9 has the first ENEMY_SOLDIER2 line in the file. It also has the longest run of CUT in
  /// the file: 9_5 through 9_9 all use CUT and alternate between SOLDIER2 and SOLDIER1.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_9_0 = CreateSentence(DIALOG_WAVE_9, SK_TextFactory.ID_DIALOG_WAVE_9_0, ModelDialogPersoEnum.ENEMY_SOLDIER2, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_9_1 = CreateSentence(DIALOG_WAVE_9, SK_TextFactory.ID_DIALOG_WAVE_9_1, ModelDialogPersoEnum.ENEMY_RUNNER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_9_2 = CreateSentence(DIALOG_WAVE_9, SK_TextFactory.ID_DIALOG_WAVE_9_2, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.CUT);
  
  public static MetaSentence ID_DIALOG_WAVE_9_3 = CreateSentence(DIALOG_WAVE_9, SK_TextFactory.ID_DIALOG_WAVE_9_3, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  public static MetaSentence ID_DIALOG_WAVE_9_4 = CreateSentence(DIALOG_WAVE_9, SK_TextFactory.ID_DIALOG_WAVE_9_4, ModelDialogPersoEnum.ENEMY_SOLDIER2, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  public static MetaSentence ID_DIALOG_WAVE_9_5 = CreateSentence(DIALOG_WAVE_9, SK_TextFactory.ID_DIALOG_WAVE_9_5, ModelDialogPersoEnum.ENEMY_SOLDIER2, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.CUT);
  
  public static MetaSentence ID_DIALOG_WAVE_9_6 = CreateSentence(DIALOG_WAVE_9, SK_TextFactory.ID_DIALOG_WAVE_9_6, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.CUT);
  
  public static MetaSentence ID_DIALOG_WAVE_9_7 = CreateSentence(DIALOG_WAVE_9, SK_TextFactory.ID_DIALOG_WAVE_9_7, ModelDialogPersoEnum.ENEMY_SOLDIER2, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.CUT);
  
  public static MetaSentence ID_DIALOG_WAVE_9_8 = CreateSentence(DIALOG_WAVE_9, SK_TextFactory.ID_DIALOG_WAVE_9_8, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.CUT);

  public static MetaSentence ID_DIALOG_WAVE_9_9 = CreateSentence(DIALOG_WAVE_9, SK_TextFactory.ID_DIALOG_WAVE_9_9, ModelDialogPersoEnum.ENEMY_SOLDIER2, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.CUT);

  /// <summary>
  /// Centered with the NORMAL mood, so alignment is chosen apart from the mood. CreateSentence2
  /// only adds the align argument.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_9_10 = CreateSentence2(DIALOG_WAVE_9, SK_TextFactory.ID_DIALOG_WAVE_9_10, ModelDialogPersoEnum.ENEMY_RUNNER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL, TextFormatAlign.CENTER);

  /// <summary>
  /// Wave 10 opens with ENEMY_BOSS1. This is the only line given to that character outside
  /// DIALOG_WAVE_30_BIG_BOSS.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_10_0 = CreateSentence(DIALOG_WAVE_10, SK_TextFactory.ID_DIALOG_WAVE_10_0, ModelDialogPersoEnum.ENEMY_BOSS1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_10_1 = CreateSentence(DIALOG_WAVE_10, SK_TextFactory.ID_DIALOG_WAVE_10_1, ModelDialogPersoEnum.ENEMY_SOLDIER2, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_10_2 = CreateSentence(DIALOG_WAVE_10, SK_TextFactory.ID_DIALOG_WAVE_10_2, ModelDialogPersoEnum.ENEMY_SOLDIER2, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_10_3 = CreateSentence(DIALOG_WAVE_10, SK_TextFactory.ID_DIALOG_WAVE_10_3, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_10_4 = CreateSentence(DIALOG_WAVE_10, SK_TextFactory.ID_DIALOG_WAVE_10_4, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  /// <summary>
  /// SHAKING_BURST is used with both helpers. It is centered here, but left-aligned through
  /// CreateSentence in 14_1, 21_1 and 31_5.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_10_5 = CreateSentence2(DIALOG_WAVE_10, SK_TextFactory.ID_DIALOG_WAVE_10_5, ModelDialogPersoEnum.ENEMY_SOLDIER2, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.SHAKING_BURST, TextFormatAlign.CENTER);

  /// <summary>
  /// Wave 12 alternates ENEMY_SOLDIER1 and HERO, with CUT on the soldier's second line and a
  /// centered SHAKING_FOREVER line from the hero at the end.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_12_0 = CreateSentence(DIALOG_WAVE_12, SK_TextFactory.ID_DIALOG_WAVE_12_0, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  public static MetaSentence ID_DIALOG_WAVE_12_1 = CreateSentence(DIALOG_WAVE_12, SK_TextFactory.ID_DIALOG_WAVE_12_1, ModelDialogPersoEnum.HERO, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  public static MetaSentence ID_DIALOG_WAVE_12_2 = CreateSentence(DIALOG_WAVE_12, SK_TextFactory.ID_DIALOG_WAVE_12_2, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.CUT);
  
  public static MetaSentence ID_DIALOG_WAVE_12_3 = CreateSentence2(DIALOG_WAVE_12, SK_TextFactory.ID_DIALOG_WAVE_12_3, ModelDialogPersoEnum.HERO, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.SHAKING_FOREVER, TextFormatAlign.CENTER);

  /// <summary>
  /// Wave 13 alternates ENEMY_RUNNER and ENEMY_SOLDIER1 and ends with the first ENEMY_KAMIKAZE line
  /// in the file. All seven lines are NORMAL and left-aligned.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_13_0 = CreateSentence(DIALOG_WAVE_13, SK_TextFactory.ID_DIALOG_WAVE_13_0, ModelDialogPersoEnum.ENEMY_RUNNER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_13_1 = CreateSentence(DIALOG_WAVE_13, SK_TextFactory.ID_DIALOG_WAVE_13_1, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_13_2 = CreateSentence(DIALOG_WAVE_13, SK_TextFactory.ID_DIALOG_WAVE_13_2, ModelDialogPersoEnum.ENEMY_RUNNER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_13_3 = CreateSentence(DIALOG_WAVE_13, SK_TextFactory.ID_DIALOG_WAVE_13_3, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_13_4 = CreateSentence(DIALOG_WAVE_13, SK_TextFactory.ID_DIALOG_WAVE_13_4, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_13_5 = CreateSentence(DIALOG_WAVE_13, SK_TextFactory.ID_DIALOG_WAVE_13_5, ModelDialogPersoEnum.ENEMY_RUNNER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_13_6 = CreateSentence(DIALOG_WAVE_13, SK_TextFactory.ID_DIALOG_WAVE_13_6, ModelDialogPersoEnum.ENEMY_KAMIKAZE, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  /// <summary>
  /// In wave 14, ENEMY_RUNNER has three lines: 14_1 uses SHAKING_BURST and its follow-up 14_1_0
  /// returns to NORMAL. HERO then speaks the last two lines.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_14_0 = CreateSentence(DIALOG_WAVE_14, SK_TextFactory.ID_DIALOG_WAVE_14_0, ModelDialogPersoEnum.ENEMY_RUNNER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  public static MetaSentence ID_DIALOG_WAVE_14_1 = CreateSentence(DIALOG_WAVE_14, SK_TextFactory.ID_DIALOG_WAVE_14_1, ModelDialogPersoEnum.ENEMY_RUNNER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.SHAKING_BURST);
  
  public static MetaSentence ID_DIALOG_WAVE_14_1_0 = CreateSentence(DIALOG_WAVE_14, SK_TextFactory.ID_DIALOG_WAVE_14_1_0, ModelDialogPersoEnum.ENEMY_RUNNER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_14_2 = CreateSentence(DIALOG_WAVE_14, SK_TextFactory.ID_DIALOG_WAVE_14_2, ModelDialogPersoEnum.HERO, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_14_3 = CreateSentence2(DIALOG_WAVE_14, SK_TextFactory.ID_DIALOG_WAVE_14_3, ModelDialogPersoEnum.HERO, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.BIG_SHAKE, TextFormatAlign.CENTER);

  /// <summary>
  /// Wave 16 has the first ENEMY_FLAMER lines. The flamer speaks most of the dialog, and
  /// ENEMY_SOLDIER1 has 16_0, 16_4, 16_6 and 16_7.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_16_0 = CreateSentence(DIALOG_WAVE_16, SK_TextFactory.ID_DIALOG_WAVE_16_0, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_16_1 = CreateSentence(DIALOG_WAVE_16, SK_TextFactory.ID_DIALOG_WAVE_16_1, ModelDialogPersoEnum.ENEMY_FLAMER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_16_2 = CreateSentence(DIALOG_WAVE_16, SK_TextFactory.ID_DIALOG_WAVE_16_2, ModelDialogPersoEnum.ENEMY_FLAMER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_16_3 = CreateSentence(DIALOG_WAVE_16, SK_TextFactory.ID_DIALOG_WAVE_16_3, ModelDialogPersoEnum.ENEMY_FLAMER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_16_4 = CreateSentence(DIALOG_WAVE_16, SK_TextFactory.ID_DIALOG_WAVE_16_4, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_16_5 = CreateSentence(DIALOG_WAVE_16, SK_TextFactory.ID_DIALOG_WAVE_16_5, ModelDialogPersoEnum.ENEMY_FLAMER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_16_5_0 = CreateSentence(DIALOG_WAVE_16, SK_TextFactory.ID_DIALOG_WAVE_16_5_0, ModelDialogPersoEnum.ENEMY_FLAMER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_16_6 = CreateSentence(DIALOG_WAVE_16, SK_TextFactory.ID_DIALOG_WAVE_16_6, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  /// <summary>
  /// A centered BIG line in the middle of the dialog rather than at its end, since the flamer still
  /// has 16_8 after it. The only other BIG line is 31_8.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_16_7 = CreateSentence2(DIALOG_WAVE_16, SK_TextFactory.ID_DIALOG_WAVE_16_7, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.BIG, TextFormatAlign.CENTER);

  public static MetaSentence ID_DIALOG_WAVE_16_8 = CreateSentence(DIALOG_WAVE_16, SK_TextFactory.ID_DIALOG_WAVE_16_8, ModelDialogPersoEnum.ENEMY_FLAMER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  /// <summary>
  /// Wave 18 alternates ENEMY_SOLDIER1 and ENEMY_FLAMER, except that the flamer speaks twice in a
  /// row at 18_3 and 18_4.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_18_0 = CreateSentence(DIALOG_WAVE_18, SK_TextFactory.ID_DIALOG_WAVE_18_0, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_18_1 = CreateSentence(DIALOG_WAVE_18, SK_TextFactory.ID_DIALOG_WAVE_18_1, ModelDialogPersoEnum.ENEMY_FLAMER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_18_2 = CreateSentence(DIALOG_WAVE_18, SK_TextFactory.ID_DIALOG_WAVE_18_2, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_18_3 = CreateSentence(DIALOG_WAVE_18, SK_TextFactory.ID_DIALOG_WAVE_18_3, ModelDialogPersoEnum.ENEMY_FLAMER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  public static MetaSentence ID_DIALOG_WAVE_18_4 = CreateSentence(DIALOG_WAVE_18, SK_TextFactory.ID_DIALOG_WAVE_18_4, ModelDialogPersoEnum.ENEMY_FLAMER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  public static MetaSentence ID_DIALOG_WAVE_18_5 = CreateSentence(DIALOG_WAVE_18, SK_TextFactory.ID_DIALOG_WAVE_18_5, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  /// <summary>
  /// VIRUSED_ALL appears only on this last line of wave 18. It is a different mood value from the
  /// VIRUSED used by the wave 4 SPAM lines.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_18_6 = CreateSentence(DIALOG_WAVE_18, SK_TextFactory.ID_DIALOG_WAVE_18_6, ModelDialogPersoEnum.ENEMY_FLAMER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.VIRUSED_ALL);

  /// <summary>
  /// From wave 20 on, sentence ids start at _1 instead of _0. The numbers are only name suffixes;
  /// the order within a dialog comes from field position alone.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_20_1 = CreateSentence(DIALOG_WAVE_20, SK_TextFactory.ID_DIALOG_WAVE_20_1, ModelDialogPersoEnum.ENEMY_BOSS2, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_20_2 = CreateSentence(DIALOG_WAVE_20, SK_TextFactory.ID_DIALOG_WAVE_20_2, ModelDialogPersoEnum.ENEMY_RUNNER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_20_3 = CreateSentence(DIALOG_WAVE_20, SK_TextFactory.ID_DIALOG_WAVE_20_3, ModelDialogPersoEnum.ENEMY_BOSS2, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_20_4 = CreateSentence(DIALOG_WAVE_20, SK_TextFactory.ID_DIALOG_WAVE_20_4, ModelDialogPersoEnum.ENEMY_RUNNER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  /// <summary>
  /// WHISPER is used only here in this class, on an ENEMY_SOLDIER1 line between ENEMY_RUNNER lines.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_20_5 = CreateSentence(DIALOG_WAVE_20, SK_TextFactory.ID_DIALOG_WAVE_20_5, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.WHISPER);

  public static MetaSentence ID_DIALOG_WAVE_20_6 = CreateSentence(DIALOG_WAVE_20, SK_TextFactory.ID_DIALOG_WAVE_20_6, ModelDialogPersoEnum.ENEMY_RUNNER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  /// <summary>
  /// Wave 21 has the first ENEMY_ROCKET lines. It opens with a left-aligned SHAKING_BURST line,
  /// followed by its NORMAL continuation 21_1_0.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_21_1 = CreateSentence(DIALOG_WAVE_21, SK_TextFactory.ID_DIALOG_WAVE_21_1, ModelDialogPersoEnum.ENEMY_ROCKET, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.SHAKING_BURST);

  public static MetaSentence ID_DIALOG_WAVE_21_1_0 = CreateSentence(DIALOG_WAVE_21, SK_TextFactory.ID_DIALOG_WAVE_21_1_0, ModelDialogPersoEnum.ENEMY_ROCKET, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_21_2 = CreateSentence(DIALOG_WAVE_21, SK_TextFactory.ID_DIALOG_WAVE_21_2, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_21_3 = CreateSentence(DIALOG_WAVE_21, SK_TextFactory.ID_DIALOG_WAVE_21_3, ModelDialogPersoEnum.ENEMY_SOLDIER2, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  public static MetaSentence ID_DIALOG_WAVE_21_4 = CreateSentence(DIALOG_WAVE_21, SK_TextFactory.ID_DIALOG_WAVE_21_4, ModelDialogPersoEnum.ENEMY_ROCKET, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  public static MetaSentence ID_DIALOG_WAVE_21_4_0 = CreateSentence(DIALOG_WAVE_21, SK_TextFactory.ID_DIALOG_WAVE_21_4_0, ModelDialogPersoEnum.ENEMY_ROCKET, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  public static MetaSentence ID_DIALOG_WAVE_21_5 = CreateSentence(DIALOG_WAVE_21, SK_TextFactory.ID_DIALOG_WAVE_21_5, ModelDialogPersoEnum.ENEMY_RUNNER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  /// <summary>
  /// ENEMY_ROCKET's last line uses CUT, and ENEMY_BLADE then takes the final two lines, 21_7 and
  /// 21_8.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_21_6 = CreateSentence(DIALOG_WAVE_21, SK_TextFactory.ID_DIALOG_WAVE_21_6, ModelDialogPersoEnum.ENEMY_ROCKET, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.CUT);
  
  public static MetaSentence ID_DIALOG_WAVE_21_7 = CreateSentence(DIALOG_WAVE_21, SK_TextFactory.ID_DIALOG_WAVE_21_7, ModelDialogPersoEnum.ENEMY_BLADE, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_21_8 = CreateSentence(DIALOG_WAVE_21, SK_TextFactory.ID_DIALOG_WAVE_21_8, ModelDialogPersoEnum.ENEMY_BLADE, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  /// <summary>
  /// In wave 24, each ENEMY_SOLDIER1 line (24_3, 24_6 and 24_9) uses CUT and sits between pairs of
  /// flamer or runner lines. The dialog ends with ENEMY_KAMIKAZE.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_24_1 = CreateSentence(DIALOG_WAVE_24, SK_TextFactory.ID_DIALOG_WAVE_24_1, ModelDialogPersoEnum.ENEMY_FLAMER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  public static MetaSentence ID_DIALOG_WAVE_24_2 = CreateSentence(DIALOG_WAVE_24, SK_TextFactory.ID_DIALOG_WAVE_24_2, ModelDialogPersoEnum.ENEMY_FLAMER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  public static MetaSentence ID_DIALOG_WAVE_24_3 = CreateSentence(DIALOG_WAVE_24, SK_TextFactory.ID_DIALOG_WAVE_24_3, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.CUT);
  
  public static MetaSentence ID_DIALOG_WAVE_24_4 = CreateSentence(DIALOG_WAVE_24, SK_TextFactory.ID_DIALOG_WAVE_24_4, ModelDialogPersoEnum.ENEMY_RUNNER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  public static MetaSentence ID_DIALOG_WAVE_24_5 = CreateSentence(DIALOG_WAVE_24, SK_TextFactory.ID_DIALOG_WAVE_24_5, ModelDialogPersoEnum.ENEMY_RUNNER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  public static MetaSentence ID_DIALOG_WAVE_24_6 = CreateSentence(DIALOG_WAVE_24, SK_TextFactory.ID_DIALOG_WAVE_24_6, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.CUT);
  
  public static MetaSentence ID_DIALOG_WAVE_24_7 = CreateSentence(DIALOG_WAVE_24, SK_TextFactory.ID_DIALOG_WAVE_24_7, ModelDialogPersoEnum.ENEMY_FLAMER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_24_8 = CreateSentence(DIALOG_WAVE_24, SK_TextFactory.ID_DIALOG_WAVE_24_8, ModelDialogPersoEnum.ENEMY_FLAMER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  public static MetaSentence ID_DIALOG_WAVE_24_9 = CreateSentence(DIALOG_WAVE_24, SK_TextFactory.ID_DIALOG_WAVE_24_9, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.CUT);
  
  public static MetaSentence ID_DIALOG_WAVE_24_10 = CreateSentence(DIALOG_WAVE_24, SK_TextFactory.ID_DIALOG_WAVE_24_10, ModelDialogPersoEnum.ENEMY_KAMIKAZE, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  /// <summary>
  /// Wave 26 has the first ENEMY_SHIELD lines, alternating in pairs with ENEMY_RUNNER. Only 26_4
  /// uses CUT.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_26_1 = CreateSentence(DIALOG_WAVE_26, SK_TextFactory.ID_DIALOG_WAVE_26_1, ModelDialogPersoEnum.ENEMY_SHIELD, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_26_2 = CreateSentence(DIALOG_WAVE_26, SK_TextFactory.ID_DIALOG_WAVE_26_2, ModelDialogPersoEnum.ENEMY_RUNNER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_26_3 = CreateSentence(DIALOG_WAVE_26, SK_TextFactory.ID_DIALOG_WAVE_26_3, ModelDialogPersoEnum.ENEMY_SHIELD, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_26_4 = CreateSentence(DIALOG_WAVE_26, SK_TextFactory.ID_DIALOG_WAVE_26_4, ModelDialogPersoEnum.ENEMY_RUNNER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.CUT);
  
  public static MetaSentence ID_DIALOG_WAVE_26_5 = CreateSentence(DIALOG_WAVE_26, SK_TextFactory.ID_DIALOG_WAVE_26_5, ModelDialogPersoEnum.ENEMY_RUNNER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  public static MetaSentence ID_DIALOG_WAVE_26_6 = CreateSentence(DIALOG_WAVE_26, SK_TextFactory.ID_DIALOG_WAVE_26_6, ModelDialogPersoEnum.ENEMY_SHIELD, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  public static MetaSentence ID_DIALOG_WAVE_26_7 = CreateSentence(DIALOG_WAVE_26, SK_TextFactory.ID_DIALOG_WAVE_26_7, ModelDialogPersoEnum.ENEMY_SHIELD, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  /// <summary>
  /// Wave 30's regular dialog opens with ENEMY_BOSS3 and mixes in runner, blade and kamikaze lines.
  /// The three-boss exchange is registered on the separate object DIALOG_WAVE_30_BIG_BOSS, so none
  /// of its lines are added to this one.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_30_1 = CreateSentence(DIALOG_WAVE_30, SK_TextFactory.ID_DIALOG_WAVE_30_1, ModelDialogPersoEnum.ENEMY_BOSS3, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_30_2 = CreateSentence(DIALOG_WAVE_30, SK_TextFactory.ID_DIALOG_WAVE_30_2, ModelDialogPersoEnum.ENEMY_RUNNER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.CUT);
  
  public static MetaSentence ID_DIALOG_WAVE_30_3 = CreateSentence(DIALOG_WAVE_30, SK_TextFactory.ID_DIALOG_WAVE_30_3, ModelDialogPersoEnum.ENEMY_BLADE, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  public static MetaSentence ID_DIALOG_WAVE_30_4 = CreateSentence(DIALOG_WAVE_30, SK_TextFactory.ID_DIALOG_WAVE_30_4, ModelDialogPersoEnum.ENEMY_BOSS3, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  public static MetaSentence ID_DIALOG_WAVE_30_5 = CreateSentence(DIALOG_WAVE_30, SK_TextFactory.ID_DIALOG_WAVE_30_5, ModelDialogPersoEnum.ENEMY_BLADE, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  public static MetaSentence ID_DIALOG_WAVE_30_6 = CreateSentence(DIALOG_WAVE_30, SK_TextFactory.ID_DIALOG_WAVE_30_6, ModelDialogPersoEnum.ENEMY_BOSS3, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  public static MetaSentence ID_DIALOG_WAVE_30_7 = CreateSentence(DIALOG_WAVE_30, SK_TextFactory.ID_DIALOG_WAVE_30_7, ModelDialogPersoEnum.ENEMY_RUNNER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  public static MetaSentence ID_DIALOG_WAVE_30_8 = CreateSentence(DIALOG_WAVE_30, SK_TextFactory.ID_DIALOG_WAVE_30_8, ModelDialogPersoEnum.ENEMY_KAMIKAZE, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  /// <summary>
  /// Sentences of DIALOG_WAVE_30_BIG_BOSS. The first character slot rotates among the three bosses,
  /// opening with BOSS3, then BOSS2, then BOSS1. BOSS3 has the most lines.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_30_BIGBOSS_0 = CreateSentence(DIALOG_WAVE_30_BIG_BOSS, SK_TextFactory.ID_DIALOG_WAVE_30_BIGBOSS_0, ModelDialogPersoEnum.ENEMY_BOSS3, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_30_BIGBOSS_1 = CreateSentence(DIALOG_WAVE_30_BIG_BOSS, SK_TextFactory.ID_DIALOG_WAVE_30_BIGBOSS_1, ModelDialogPersoEnum.ENEMY_BOSS2, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_30_BIGBOSS_2 = CreateSentence(DIALOG_WAVE_30_BIG_BOSS, SK_TextFactory.ID_DIALOG_WAVE_30_BIGBOSS_2, ModelDialogPersoEnum.ENEMY_BOSS1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  public static MetaSentence ID_DIALOG_WAVE_30_BIGBOSS_3 = CreateSentence(DIALOG_WAVE_30_BIG_BOSS, SK_TextFactory.ID_DIALOG_WAVE_30_BIGBOSS_3, ModelDialogPersoEnum.ENEMY_BOSS3, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  public static MetaSentence ID_DIALOG_WAVE_30_BIGBOSS_4 = CreateSentence(DIALOG_WAVE_30_BIG_BOSS, SK_TextFactory.ID_DIALOG_WAVE_30_BIGBOSS_4, ModelDialogPersoEnum.ENEMY_BOSS3, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  public static MetaSentence ID_DIALOG_WAVE_30_BIGBOSS_5 = CreateSentence(DIALOG_WAVE_30_BIG_BOSS, SK_TextFactory.ID_DIALOG_WAVE_30_BIGBOSS_5, ModelDialogPersoEnum.ENEMY_BOSS2, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  public static MetaSentence ID_DIALOG_WAVE_30_BIGBOSS_6 = CreateSentence(DIALOG_WAVE_30_BIG_BOSS, SK_TextFactory.ID_DIALOG_WAVE_30_BIGBOSS_6, ModelDialogPersoEnum.ENEMY_BOSS3, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  public static MetaSentence ID_DIALOG_WAVE_30_BIGBOSS_7 = CreateSentence2(DIALOG_WAVE_30_BIG_BOSS, SK_TextFactory.ID_DIALOG_WAVE_30_BIGBOSS_7, ModelDialogPersoEnum.ENEMY_BOSS1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.BIG_SHAKE, TextFormatAlign.CENTER);

  public static MetaSentence ID_DIALOG_WAVE_30_BIGBOSS_8 = CreateSentence2(DIALOG_WAVE_30_BIG_BOSS, SK_TextFactory.ID_DIALOG_WAVE_30_BIGBOSS_8, ModelDialogPersoEnum.ENEMY_BOSS2, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.BIG_SHAKE, TextFormatAlign.CENTER);
  
  public static MetaSentence ID_DIALOG_WAVE_30_BIGBOSS_9 = CreateSentence2(DIALOG_WAVE_30_BIG_BOSS, SK_TextFactory.ID_DIALOG_WAVE_30_BIGBOSS_9, ModelDialogPersoEnum.ENEMY_BOSS3, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.BIG_SHAKE, TextFormatAlign.CENTER);
  
  /// <summary>
  /// A single left-aligned NORMAL line from BOSS3 between the two centered runs.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_30_BIGBOSS_10 = CreateSentence(DIALOG_WAVE_30_BIG_BOSS, SK_TextFactory.ID_DIALOG_WAVE_30_BIGBOSS_10, ModelDialogPersoEnum.ENEMY_BOSS3, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  /// <summary>
  /// Fields 11, 12 and 13 all use text id BIGBOSS_11 with SKIP_TO_NEXT and CENTER, one per boss in
  /// the order BOSS1, BOSS2, BOSS3. The same text is thus registered three times, each with a
  /// different character. No text id BIGBOSS_12 or BIGBOSS_13 is referenced in this class; those
  /// field names only count sentences.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_30_BIGBOSS_11 = CreateSentence2(DIALOG_WAVE_30_BIG_BOSS, SK_TextFactory.ID_DIALOG_WAVE_30_BIGBOSS_11, ModelDialogPersoEnum.ENEMY_BOSS1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.SKIP_TO_NEXT, TextFormatAlign.CENTER);
  
  /// <summary>
  /// Repeats the BIGBOSS_11 text for ENEMY_BOSS2.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_30_BIGBOSS_12 = CreateSentence2(DIALOG_WAVE_30_BIG_BOSS, SK_TextFactory.ID_DIALOG_WAVE_30_BIGBOSS_11, ModelDialogPersoEnum.ENEMY_BOSS2, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.SKIP_TO_NEXT, TextFormatAlign.CENTER);
  
  /// <summary>
  /// Repeats the BIGBOSS_11 text for ENEMY_BOSS3. It is the last sentence registered on
  /// DIALOG_WAVE_30_BIG_BOSS, so its SKIP_TO_NEXT mood has no later sentence of the same dialog in
  /// this class.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_30_BIGBOSS_13 = CreateSentence2(DIALOG_WAVE_30_BIG_BOSS, SK_TextFactory.ID_DIALOG_WAVE_30_BIGBOSS_11, ModelDialogPersoEnum.ENEMY_BOSS3, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.SKIP_TO_NEXT, TextFormatAlign.CENTER);

  /// <summary>
  /// End-of-game dialog: three HERO lines, then ENEMY_SOLDIER1 and ENEMY_RUNNER, ending on a
  /// centered BIG_SHAKE line from ENEMY_KAMIKAZE.
  /// </summary>
  public static MetaSentence ID_DIALOG_END_GAME_0 = CreateSentence(DIALOG_END_GAME, SK_TextFactory.ID_DIALOG_END_GAME_0, ModelDialogPersoEnum.HERO, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_END_GAME_1 = CreateSentence(DIALOG_END_GAME, SK_TextFactory.ID_DIALOG_END_GAME_1, ModelDialogPersoEnum.HERO, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_END_GAME_2 = CreateSentence(DIALOG_END_GAME, SK_TextFactory.ID_DIALOG_END_GAME_2, ModelDialogPersoEnum.HERO, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_END_GAME_3 = CreateSentence(DIALOG_END_GAME, SK_TextFactory.ID_DIALOG_END_GAME_3, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_END_GAME_4 = CreateSentence(DIALOG_END_GAME, SK_TextFactory.ID_DIALOG_END_GAME_4, ModelDialogPersoEnum.ENEMY_RUNNER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  public static MetaSentence ID_DIALOG_END_GAME_5 = CreateSentence2(DIALOG_END_GAME, SK_TextFactory.ID_DIALOG_END_GAME_5, ModelDialogPersoEnum.ENEMY_KAMIKAZE, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.BIG_SHAKE, TextFormatAlign.CENTER);

  /// <summary>
  /// Wave 31 alternates ENEMY_SOLDIER2 and ENEMY_RUNNER, with a left-aligned SHAKING_BURST line at
  /// 31_5 and ENEMY_SOLDIER1 at 31_6.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_31_1 = CreateSentence(DIALOG_WAVE_31, SK_TextFactory.ID_DIALOG_WAVE_31_1, ModelDialogPersoEnum.ENEMY_SOLDIER2, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_31_2 = CreateSentence(DIALOG_WAVE_31, SK_TextFactory.ID_DIALOG_WAVE_31_2, ModelDialogPersoEnum.ENEMY_RUNNER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_31_3 = CreateSentence(DIALOG_WAVE_31, SK_TextFactory.ID_DIALOG_WAVE_31_3, ModelDialogPersoEnum.ENEMY_SOLDIER2, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_31_4 = CreateSentence(DIALOG_WAVE_31, SK_TextFactory.ID_DIALOG_WAVE_31_4, ModelDialogPersoEnum.ENEMY_RUNNER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_31_5 = CreateSentence(DIALOG_WAVE_31, SK_TextFactory.ID_DIALOG_WAVE_31_5, ModelDialogPersoEnum.ENEMY_SOLDIER2, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.SHAKING_BURST);

  public static MetaSentence ID_DIALOG_WAVE_31_6 = CreateSentence(DIALOG_WAVE_31, SK_TextFactory.ID_DIALOG_WAVE_31_6, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  /// <summary>
  /// This field and the next, 31_8, share text id 31_7, and both are centered. SOLDIER2 speaks
  /// first with SKIP_TO_NEXT, then SOLDIER1 with BIG.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_31_7 = CreateSentence2(DIALOG_WAVE_31, SK_TextFactory.ID_DIALOG_WAVE_31_7, ModelDialogPersoEnum.ENEMY_SOLDIER2, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.SKIP_TO_NEXT, TextFormatAlign.CENTER);
  
  public static MetaSentence ID_DIALOG_WAVE_31_8 = CreateSentence2(DIALOG_WAVE_31, SK_TextFactory.ID_DIALOG_WAVE_31_7, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.BIG, TextFormatAlign.CENTER);
  
  /// <summary>
  /// The field is named 31_9 but uses text id 31_8, because field 31_8 already reuses 31_7. From
  /// here the field suffix runs one ahead of the text id, which matters when matching fields to
  /// SK_TextFactory entries.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_31_9 = CreateSentence(DIALOG_WAVE_31, SK_TextFactory.ID_DIALOG_WAVE_31_8, ModelDialogPersoEnum.ENEMY_RUNNER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  /// <summary>
  /// Wave 34 brings back ENEMY_SHIELD, ENEMY_FLAMER and ENEMY_VIRUSED. The virused line uses the
  /// NORMAL mood, as 4_7 does.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_34_1 = CreateSentence(DIALOG_WAVE_34, SK_TextFactory.ID_DIALOG_WAVE_34_1, ModelDialogPersoEnum.ENEMY_SHIELD, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_34_2 = CreateSentence(DIALOG_WAVE_34, SK_TextFactory.ID_DIALOG_WAVE_34_2, ModelDialogPersoEnum.ENEMY_FLAMER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_34_3 = CreateSentence(DIALOG_WAVE_34, SK_TextFactory.ID_DIALOG_WAVE_34_3, ModelDialogPersoEnum.ENEMY_FLAMER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  public static MetaSentence ID_DIALOG_WAVE_34_4 = CreateSentence(DIALOG_WAVE_34, SK_TextFactory.ID_DIALOG_WAVE_34_4, ModelDialogPersoEnum.ENEMY_VIRUSED, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  /// <summary>
  /// Same pattern as 31_7: this line and the next field, 34_6, share text id 34_5, first for
  /// ENEMY_FLAMER and then for ENEMY_SHIELD. Unlike SKIP_TO_NEXT, SKIP_TO_NEXT_NORMAL goes through
  /// CreateSentence here, so the line is left-aligned.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_34_5 = CreateSentence(DIALOG_WAVE_34, SK_TextFactory.ID_DIALOG_WAVE_34_5, ModelDialogPersoEnum.ENEMY_FLAMER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.SKIP_TO_NEXT_NORMAL);
  
  public static MetaSentence ID_DIALOG_WAVE_34_6 = CreateSentence(DIALOG_WAVE_34, SK_TextFactory.ID_DIALOG_WAVE_34_5, ModelDialogPersoEnum.ENEMY_SHIELD, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  /// <summary>
  /// Named 34_7 but uses text id 34_6. The one-step offset comes from 34_6 reusing 34_5.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_34_7 = CreateSentence(DIALOG_WAVE_34, SK_TextFactory.ID_DIALOG_WAVE_34_6, ModelDialogPersoEnum.ENEMY_SHIELD, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);

  /// <summary>
  /// Wave 37 is the last wave dialog. Runner and soldier trade lines, the runner's second line uses
  /// CUT, and HERO ends with a centered BIG_SHAKE line.
  /// </summary>
  public static MetaSentence ID_DIALOG_WAVE_37_1 = CreateSentence(DIALOG_WAVE_37, SK_TextFactory.ID_DIALOG_WAVE_37_1, ModelDialogPersoEnum.ENEMY_RUNNER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  public static MetaSentence ID_DIALOG_WAVE_37_2 = CreateSentence(DIALOG_WAVE_37, SK_TextFactory.ID_DIALOG_WAVE_37_2, ModelDialogPersoEnum.ENEMY_SOLDIER1, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.NORMAL);
  
  public static MetaSentence ID_DIALOG_WAVE_37_3 = CreateSentence(DIALOG_WAVE_37, SK_TextFactory.ID_DIALOG_WAVE_37_3, ModelDialogPersoEnum.ENEMY_RUNNER, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.CUT);
  
  public static MetaSentence ID_DIALOG_WAVE_37_4 = CreateSentence2(DIALOG_WAVE_37, SK_TextFactory.ID_DIALOG_WAVE_37_4, ModelDialogPersoEnum.HERO, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.BIG_SHAKE, TextFormatAlign.CENTER);

  /// <summary>
  /// Default factory used by most fields. It builds a MetaSentence with TextFormatAlign.LEFT,
  /// registers it on metaDialog and returns it, so each field holds the same object its dialog was
  /// given. metaDialog must not be null because AddSentence is called on it; during static
  /// initialization this means the dialog field must be declared above the sentence field. The
  /// dialog is passed to the MetaSentence constructor as well, so each sentence also receives a
  /// reference to the dialog that owns it.
  /// </summary>
  public static MetaSentence CreateSentence(MetaDialog metaDialog, int textId, ModelDialogPerso modelPerso1, ModelDialogPerso modelPerso2, ModelDialogPerso modelPersoTalking, ModelDialogMood mood)
  {
    // Alignment is fixed to LEFT here; callers that need another alignment use CreateSentence2
    // instead.
    MetaSentence result = new MetaSentence(metaDialog, textId, modelPerso1, modelPerso2, modelPersoTalking, mood, TextFormatAlign.LEFT);
    // Registration happens inside the factory, so each field initializer adds exactly one sentence
    // to its dialog. Fields that reuse a text id, such as the SPAM lines, still add separate
    // sentences.
    metaDialog.AddSentence(result);
    // Returning the sentence lets the static field and the dialog refer to the same object.
    return result; 
  }

  /// <summary>
  /// Same steps as CreateSentence, but the caller chooses the alignment. align is a string, and
  /// every call in this class passes TextFormatAlign.CENTER for it. Nothing here checks the value;
  /// it goes unchanged to the MetaSentence constructor.
  /// </summary>
  public static MetaSentence CreateSentence2(MetaDialog metaDialog, int textId, ModelDialogPerso modelPerso1, ModelDialogPerso modelPerso2, ModelDialogPerso modelPersoTalking, ModelDialogMood mood, string align)
  {
    // Built with the given alignment instead of LEFT; apart from that, the constructor receives
    // the same arguments as in CreateSentence.
    MetaSentence result = new MetaSentence(metaDialog, textId, modelPerso1, modelPerso2, modelPersoTalking, mood, align);
    // As in CreateSentence, the sentence is registered before it is returned. Repeated text ids
    // such as BIGBOSS_11 or 31_7 therefore add one sentence per call.
    metaDialog.AddSentence(result);
    return result; 
  }
}
