// Stand-in for the Red Gate SQL Packager UI library (not served): the collation list its
// database-properties form falls back on when no SQL Server can be asked.
using System;
using System.Collections.Generic;

namespace RedGate.SQLPackager.UI
{
	/// <summary>
	/// The collations a new database may take on a given major SQL Server version, for when the
	/// server cannot be asked (FormDatabaseProperties). The first entry is "&lt;server default&gt;".
	/// Collations came with SQL Server 2000 (8): earlier versions list only the default. Windows
	/// collations are a designator and a sensitivity suffix; 2005 (9) adds _BIN2 and the _90
	/// designators, 2008 (10) the _100 designators, 2012 (11) the supplementary-character (_SC)
	/// forms of the _90 and _100 ones.
	/// </summary>
	internal class PackagerCollations
	{
		private const string Designators80 = "Albanian Arabic Chinese_PRC Chinese_PRC_Stroke Chinese_Taiwan_Bopomofo Chinese_Taiwan_Stroke Croatian Cyrillic_General Czech Danish_Norwegian Estonian Finnish_Swedish French Georgian_Modern_Sort German_PhoneBook Greek Hebrew Hindi Hungarian Hungarian_Technical Icelandic Japanese Japanese_Unicode Korean_Wansung Latin1_General Latvian Lithuanian Lithuanian_Classic Macedonian Mexican_Trad_Spanish Modern_Spanish Polish Romanian Slovak Slovenian Thai Traditional_Spanish Turkish Ukrainian Vietnamese";
		private const string Designators90 = "Azeri_Cyrillic_90 Azeri_Latin_90 Chinese_Hong_Kong_Stroke_90 Chinese_PRC_90 Chinese_PRC_Stroke_90 Chinese_Taiwan_Bopomofo_90 Chinese_Taiwan_Stroke_90 Divehi_90 Indic_General_90 Japanese_90 Kazakh_90 Korean_90 Macedonian_FYROM_90 Syriac_90 Tatar_90 Uzbek_Latin_90";
		private const string Designators100 = "Albanian_100 Arabic_100 Assamese_100 Azeri_Cyrillic_100 Azeri_Latin_100 Bashkir_100 Bengali_100 Bosnian_Cyrillic_100 Bosnian_Latin_100 Breton_100 Chinese_Simplified_Pinyin_100 Chinese_Simplified_Stroke_Order_100 Chinese_Traditional_Bopomofo_100 Chinese_Traditional_Pinyin_100 Chinese_Traditional_Stroke_Count_100 Chinese_Traditional_Stroke_Order_100 Corsican_100 Croatian_100 Cyrillic_General_100 Czech_100 Danish_Greenlandic_100 Dari_100 Divehi_100 Estonian_100 Finnish_Swedish_100 French_100 Frisian_100 Georgian_Modern_Sort_100 German_PhoneBook_100 Greek_100 Hebrew_100 Hungarian_100 Hungarian_Technical_100 Icelandic_100 Indic_General_100 Japanese_Bushu_Kakusu_100 Japanese_XJIS_100 Kazakh_100 Khmer_100 Korean_100 Lao_100 Latin1_General_100 Latvian_100 Lithuanian_100 Macedonian_FYROM_100 Maltese_100 Maori_100 Mapudungan_100 Modern_Spanish_100 Mohawk_100 Nepali_100 Norwegian_100 Pashto_100 Persian_100 Polish_100 Romanian_100 Romansh_100 Sami_Norway_100 Sami_Sweden_Finland_100 Serbian_Cyrillic_100 Serbian_Latin_100 Slovak_100 Slovenian_100 Syriac_100 Tamazight_100 Tatar_100 Thai_100 Tibetan_100 Traditional_Spanish_100 Turkish_100 Turkmen_100 Uighur_100 Ukrainian_100 Upper_Sorbian_100 Urdu_100 Uzbek_Latin_100 Vietnamese_100 Welsh_100 Yakut_100";
		private const string Sensitivities = "CI_AI CI_AI_WS CI_AI_KS CI_AI_KS_WS CI_AS CI_AS_WS CI_AS_KS CI_AS_KS_WS CS_AI CS_AI_WS CS_AI_KS CS_AI_KS_WS CS_AS CS_AS_WS CS_AS_KS CS_AS_KS_WS";
		private const string SqlCollations80 = "SQL_1xCompat_CP850_CI_AS SQL_AltDiction_CP850_CI_AI SQL_AltDiction_CP850_CI_AS SQL_AltDiction_CP850_CS_AS SQL_AltDiction_Pref_CP850_CI_AS SQL_AltDiction2_CP1253_CS_AS SQL_Croatian_CP1250_CI_AS SQL_Croatian_CP1250_CS_AS SQL_Czech_CP1250_CI_AS SQL_Czech_CP1250_CS_AS SQL_Danish_Pref_CP1_CI_AS SQL_Estonian_CP1257_CI_AS SQL_Estonian_CP1257_CS_AS SQL_Hungarian_CP1250_CI_AS SQL_Hungarian_CP1250_CS_AS SQL_Icelandic_Pref_CP1_CI_AS SQL_Latin1_General_CP1_CI_AI SQL_Latin1_General_CP1_CI_AS SQL_Latin1_General_CP1_CS_AS SQL_Latin1_General_CP1250_CI_AS SQL_Latin1_General_CP1250_CS_AS SQL_Latin1_General_CP1251_CI_AS SQL_Latin1_General_CP1251_CS_AS SQL_Latin1_General_CP1253_CI_AI SQL_Latin1_General_CP1253_CI_AS SQL_Latin1_General_CP1253_CS_AS SQL_Latin1_General_CP1254_CI_AS SQL_Latin1_General_CP1254_CS_AS SQL_Latin1_General_CP1255_CI_AS SQL_Latin1_General_CP1255_CS_AS SQL_Latin1_General_CP1256_CI_AS SQL_Latin1_General_CP1256_CS_AS SQL_Latin1_General_CP1257_CI_AS SQL_Latin1_General_CP1257_CS_AS SQL_Latin1_General_CP437_BIN SQL_Latin1_General_CP437_CI_AI SQL_Latin1_General_CP437_CI_AS SQL_Latin1_General_CP437_CS_AS SQL_Latin1_General_CP850_BIN SQL_Latin1_General_CP850_CI_AI SQL_Latin1_General_CP850_CI_AS SQL_Latin1_General_CP850_CS_AS SQL_Latin1_General_Pref_CP1_CI_AS SQL_Latin1_General_Pref_CP437_CI_AS SQL_Latin1_General_Pref_CP850_CI_AS SQL_Latvian_CP1257_CI_AS SQL_Latvian_CP1257_CS_AS SQL_Lithuanian_CP1257_CI_AS SQL_Lithuanian_CP1257_CS_AS SQL_MixDiction_CP1253_CS_AS SQL_Polish_CP1250_CI_AS SQL_Polish_CP1250_CS_AS SQL_Romanian_CP1250_CI_AS SQL_Romanian_CP1250_CS_AS SQL_Scandinavian_CP850_CI_AS SQL_Scandinavian_CP850_CS_AS SQL_Scandinavian_Pref_CP850_CI_AS SQL_Slovak_CP1250_CI_AS SQL_Slovak_CP1250_CS_AS SQL_Slovenian_CP1250_CI_AS SQL_Slovenian_CP1250_CS_AS SQL_SwedishPhone_Pref_CP1_CI_AS SQL_SwedishStd_Pref_CP1_CI_AS SQL_Ukrainian_CP1251_CI_AS SQL_Ukrainian_CP1251_CS_AS";

		public static string[] GetCollations(int sqlVersion)
		{
			List<string> collations = new List<string>();
			if (sqlVersion >= 8)
			{
				AddWindowsCollations(collations, Designators80, sqlVersion, false);
				collations.AddRange(SqlCollations80.Split(' '));
			}
			if (sqlVersion >= 9)
				AddWindowsCollations(collations, Designators90, sqlVersion, true);
			if (sqlVersion >= 10)
				AddWindowsCollations(collations, Designators100, sqlVersion, true);
			collations.Sort(StringComparer.OrdinalIgnoreCase);
			collations.Insert(0, "<server default>");
			return collations.ToArray();
		}

		private static void AddWindowsCollations(List<string> collations, string designators, int sqlVersion, bool supplementary)
		{
			foreach (string designator in designators.Split(' '))
			{
				collations.Add(designator + "_BIN");
				if (sqlVersion >= 9)
					collations.Add(designator + "_BIN2");
				foreach (string sensitivity in Sensitivities.Split(' '))
				{
					collations.Add(designator + "_" + sensitivity);
					if (supplementary && sqlVersion >= 11)
						collations.Add(designator + "_" + sensitivity + "_SC");
				}
			}
		}
	}
}
