/*
 * Maps prompt text sent by a robot controller to the keystroke reply that answers it: a digit
 * followed by a newline, or a bare newline. For each language there is an AS-prompt table (Polish,
 * Spanish and Dutch are defined here, and Czech reuses English) and a command-prompt table; each
 * table returns an empty string when none of its phrases occur. The "All" variants try the tables
 * one after another in a fixed order and stop at the first non-empty reply. ThrCmdInquiry picks a
 * command table from _Language, falling back to ChkCmdAll, and reports whether a reply was found.
 * ThrCmdInquiry and ThrIgnoreInquiry both store the prompt in _LastLog and set _ResetTimeout
 * before anything else.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using IxnoTec;

namespace RoboterConnection
{
    public partial class CommThread
    {
        /// <summary>
        /// Every phrase test runs and there is no early return, so when a prompt contains several
        /// listed phrases, the one checked last decides the reply. An empty result means no known
        /// phrase was found, which callers test with string.IsNullOrEmpty.
        /// </summary>
        private string ChkASPolish(string as_msg)
        {
            string result = "";
            if (as_msg.Contains("Jestes pewien?"))
            {
                result = "1\n";
            }
            if (as_msg.Contains("9:Go on loading"))
            {
                result = "9\n";
            }
            if (as_msg.Contains("WYCZYSC BLAD SUMY KONTROLNEJ /CLEAR CHECK SUM ERROR/"))
            {
                result = "1\n";
            }
            if (as_msg.Contains("Wczytac DANE INFORMACJE O PRACY?"))
            {
                result = "9\n";
            }
            if (as_msg.Contains("Wczytac DANE UZYTKOWNIKA O PRACY?"))
            {
                result = "9\n";
            }
            if (as_msg.Contains("TYP ROBOTA(TYP MASZYNY lub data) nie zgadza sie."))
            {
                // The robot-type mismatch prompt is the only one whose reply depends on state:
                // "9\n" when _AllowRobotData is true, "1\n" when it is false.
                result = (this._AllowRobotData ? "9\n" : "1\n");
            }
            // string.Contains compares ordinally and is case-sensitive, so this lowercase
            // "nacisnij" and the capitalised "Nacisnij ENTER" below match different prompts,
            // although both are answered with a bare newline.
            if (as_msg.Contains("Jesli nie, nacisnij ENTER"))
            {
                result = "\n";
            }
            if (as_msg.Contains("Nacisnij ENTER"))
            {
                result = "\n";
            }
            if (as_msg.Contains("(Wcisnij ENTER)"))
            {
                result = "\n";
            }
            // This English phrase also appears in the Spanish and Dutch tables, so the prompt gets
            // Enter whichever of these tables is in use.
            if (as_msg.Contains("signal number is out of range."))
            {
                result = "\n";
            }
            if (as_msg.Contains("0:Zmien w komentarz i kontynuj"))
            {
                result = "0\n";
            }
            if (as_msg.Contains("0:Skip over and continue"))
            {
                result = "3\n";
            }
            if (as_msg.Contains("Zmienic opcje WIELOFUNKCYJNE WY/WY /MULTI OX/WX/ ?"))
            {
                result = "1\n";
            }
            if (as_msg.Contains("wgrany z bledami a natepnie skasowany. Potwierdz!"))
            {
                result = "\n";
            }
            // Because this test is last, it overrides any earlier match. For example, a prompt
            // containing both "Nacisnij ENTER" and "(Tak: 1, Nie: 0)" first sets "\n" and then
            // ends with "1\n".
            if (as_msg.Contains("(Tak: 1, Nie: 0)"))
            {
                result = "1\n";
            }
            return result;
        }

        /// <summary>
        /// Built the same way as ChkASPolish: the last matching phrase wins, and the result is ""
        /// when nothing matches. Several phrases include the leading "¿ " with its space, so prompt
        /// text that lacks that exact prefix will not match them.
        /// </summary>
        private string ChkASSpanish(string as_msg)
        {
            string result = "";
            if (as_msg.Contains("¿ Está seguro?"))
            {
                result = "1\n";
            }
            if (as_msg.Contains("9:Continuar cargando"))
            {
                result = "9\n";
            }
            if (as_msg.Contains("BORRAR ERROR DE CHECKSUM"))
            {
                result = "1\n";
            }
            if (as_msg.Contains("¿ Cargar DATOS INFORMACIÓN OPERACIÓN?"))
            {
                result = "9\n";
            }
            if (as_msg.Contains("¿ Cargar DATOS DE INFORMACIÓN DE OPERACIÓN DE USUARIO?"))
            {
                result = "9\n";
            }
            // Same state-dependent reply as in the Polish table: "9\n" if _AllowRobotData is set,
            // otherwise "1\n".
            if (as_msg.Contains("DATOS DE ROBOT (TIPO DE MáQUINA o fecha) no coincide."))
            {
                result = (this._AllowRobotData ? "9\n" : "1\n");
            }
            if (as_msg.Contains("Si selecciona no, pulse sólo RETORNO"))
            {
                result = "\n";
            }
            if (as_msg.Contains("Pulsar INTRO"))
            {
                result = "\n";
            }
            if (as_msg.Contains("signal number is out of range."))
            {
                result = "\n";
            }
            if (as_msg.Contains("0:Cambiar a comentario y continuar"))
            {
                result = "0\n";
            }
            if (as_msg.Contains("0:Omitir y continuar"))
            {
                result = "3\n";
            }
            if (as_msg.Contains("¿ Cambiar la opción Multi OX/WX?"))
            {
                result = "1\n";
            }
            if (as_msg.Contains("y es eliminado. ¡ Confirmar!"))
            {
                result = "\n";
            }
            if (as_msg.Contains("(Sí: 1, No: 0)"))
            {
                result = "1\n";
            }
            return result;
        }

        /// <summary>
        /// Same pattern as the other AS tables, with the last match winning and "" when nothing
        /// matches.
        /// </summary>
        private string ChkASDutch(string as_msg)
        {
            string result = "";
            if (as_msg.Contains("Zeker weten?"))
            {
                result = "1\n";
            }
            if (as_msg.Contains("9:Gaan laden"))
            {
                result = "9\n";
            }
            if (as_msg.Contains("WISSEN CONTROLESOMFOUT"))
            {
                result = "1\n";
            }
            // The user-data phrase checked next contains this phrase, so a user-data prompt
            // matches both; both tests answer "9\n", so the result is the same either way.
            if (as_msg.Contains("INFORMATIEGEGEVENS BEDIENING laden ?"))
            {
                result = "9\n";
            }
            if (as_msg.Contains("GEBRUIKERS INFORMATIEGEGEVENS BEDIENING laden ?"))
            {
                result = "9\n";
            }
            if (as_msg.Contains("ROBOTTYPE (MACHINETYPE of datum) ongelijkheid."))
            {
                result = (this._AllowRobotData ? "9\n" : "1\n");
            }
            if (as_msg.Contains("druk dan alleen op RETURN"))
            {
                result = "\n";
            }
            if (as_msg.Contains("Druk op ENTER"))
            {
                result = "\n";
            }
            if (as_msg.Contains("signal number is out of range."))
            {
                result = "\n";
            }
            if (as_msg.Contains("0:Wijzig naar opmerkingen en ga verder"))
            {
                result = "0\n";
            }
            if (as_msg.Contains("0:Overslaan en doorgaan"))
            {
                result = "3\n";
            }
            if (as_msg.Contains("Multi OX/WX optie wijzigen?"))
            {
                result = "1\n";
            }
            if (as_msg.Contains("in fout geladen en gewist. Bevestigen !"))
            {
                result = "\n";
            }
            if (as_msg.Contains("(Ja: 1, Nee: 0)"))
            {
                result = "1\n";
            }
            return result;
        }

        /// <summary>
        /// Czech AS prompts are answered by the English table, so the Czech and English settings
        /// give the same replies.
        /// </summary>
        private string ChkASCzech(string as_msg)
        {
            return this.ChkASEnglish(as_msg);
        }

        /// <summary>
        /// Tries the AS tables in the order Japanese, English, Italian, French, German, Chinese,
        /// Korean, Russian, Polish, Spanish, Dutch. A later table is consulted only while every
        /// earlier one has returned empty, so the first non-empty reply wins. For example, a Polish
        /// "Jestes pewien?" prompt reaches ChkASPolish only after the eight earlier tables have all
        /// returned "". If no table matches, the result is "".
        /// </summary>
        private string ChkASAll(string as_msg)
        {
            string text = "";
            text = this.ChkASJapanese(as_msg);
            if (string.IsNullOrEmpty(text))
            {
                text = this.ChkASEnglish(as_msg);
            }
            if (string.IsNullOrEmpty(text))
            {
                text = this.ChkASItalian(as_msg);
            }
            if (string.IsNullOrEmpty(text))
            {
                text = this.ChkASFrench(as_msg);
            }
            if (string.IsNullOrEmpty(text))
            {
                text = this.ChkASGerman(as_msg);
            }
            if (string.IsNullOrEmpty(text))
            {
                text = this.ChkASChinese(as_msg);
            }
            if (string.IsNullOrEmpty(text))
            {
                text = this.ChkASKorean(as_msg);
            }
            if (string.IsNullOrEmpty(text))
            {
                text = this.ChkASRussian(as_msg);
            }
            if (string.IsNullOrEmpty(text))
            {
                text = this.ChkASPolish(as_msg);
            }
            if (string.IsNullOrEmpty(text))
            {
                text = this.ChkASSpanish(as_msg);
            }
            if (string.IsNullOrEmpty(text))
            {
                text = this.ChkASDutch(as_msg);
            }
            return text;
        }

        /// <summary>
        /// Each command table has four tests. The first two are language-specific: a confirmation
        /// phrase answered with "1\n" and a press-RETURN phrase answered with "\n". The last two,
        /// "JT1" and "O[deg]", are the same in every language and are answered with "\n". Since
        /// those two run last, a prompt holding both a confirmation phrase and "JT1" ends with
        /// "\n", not "1\n".
        /// </summary>
        private string ChkCmdJapanese(string as_msg)
        {
            string result = "";
            if (as_msg.Contains("確認! 実行しますか"))
            {
                result = "1\n";
            }
            if (as_msg.Contains("終了はRETURNのみ入力"))
            {
                result = "\n";
            }
            if (as_msg.Contains("JT1"))
            {
                result = "\n";
            }
            if (as_msg.Contains("O[deg]"))
            {
                result = "\n";
            }
            return result;
        }

        /// <summary>
        /// Same four-test layout as ChkCmdJapanese; the last match wins and the result is "" when
        /// nothing matches.
        /// </summary>
        private string ChkCmdEnglish(string as_msg)
        {
            string result = "";
            if (as_msg.Contains("Are you sure"))
            {
                result = "1\n";
            }
            if (as_msg.Contains("Press RETURN only"))
            {
                result = "\n";
            }
            if (as_msg.Contains("JT1"))
            {
                result = "\n";
            }
            if (as_msg.Contains("O[deg]"))
            {
                result = "\n";
            }
            return result;
        }

        private string ChkCmdItalian(string as_msg)
        {
            string result = "";
            if (as_msg.Contains("Sei sicuro"))
            {
                result = "1\n";
            }
            if (as_msg.Contains("schiacciare solo RETURN"))
            {
                result = "\n";
            }
            if (as_msg.Contains("JT1"))
            {
                result = "\n";
            }
            if (as_msg.Contains("O[deg]"))
            {
                result = "\n";
            }
            return result;
        }

        private string ChkCmdFrench(string as_msg)
        {
            string result = "";
            if (as_msg.Contains("Êtes-vous sûr"))
            {
                result = "1\n";
            }
            if (as_msg.Contains("sur touche RETOUR"))
            {
                result = "\n";
            }
            if (as_msg.Contains("JT1"))
            {
                result = "\n";
            }
            if (as_msg.Contains("O[deg]"))
            {
                result = "\n";
            }
            return result;
        }

        private string ChkCmdGerman(string as_msg)
        {
            string result = "";
            if (as_msg.Contains("Sind Sie sicher"))
            {
                result = "1\n";
            }
            if (as_msg.Contains("Sie nur RETURN."))
            {
                result = "\n";
            }
            if (as_msg.Contains("JT1"))
            {
                result = "\n";
            }
            if (as_msg.Contains("O[deg]"))
            {
                result = "\n";
            }
            return result;
        }

        private string ChkCmdChinese(string as_msg)
        {
            string result = "";
            if (as_msg.Contains("确认吗?"))
            {
                result = "1\n";
            }
            if (as_msg.Contains("放弃请按RETURN键"))
            {
                result = "\n";
            }
            if (as_msg.Contains("JT1"))
            {
                result = "\n";
            }
            if (as_msg.Contains("O[deg]"))
            {
                result = "\n";
            }
            return result;
        }

        private string ChkCmdKorean(string as_msg)
        {
            string result = "";
            if (as_msg.Contains("확인! 실행합니까?"))
            {
                result = "1\n";
            }
            if (as_msg.Contains("종료는 리턴만 입력"))
            {
                result = "\n";
            }
            if (as_msg.Contains("JT1"))
            {
                result = "\n";
            }
            if (as_msg.Contains("O[deg]"))
            {
                result = "\n";
            }
            return result;
        }

        private string ChkCmdRussian(string as_msg)
        {
            string result = "";
            if (as_msg.Contains("Выполнить?"))
            {
                result = "1\n";
            }
            if (as_msg.Contains("Если нет нажать Enter"))
            {
                result = "\n";
            }
            if (as_msg.Contains("JT1"))
            {
                result = "\n";
            }
            if (as_msg.Contains("O[deg]"))
            {
                result = "\n";
            }
            return result;
        }

        /// <summary>
        /// The Polish command table matches the lowercase "nacisnij ENTER", unlike the AS table,
        /// which also has the capitalised form; being case-sensitive, it does not catch "Nacisnij
        /// ENTER".
        /// </summary>
        private string ChkCmdPolish(string as_msg)
        {
            string result = "";
            if (as_msg.Contains("Jestes pewien?"))
            {
                result = "1\n";
            }
            if (as_msg.Contains("nacisnij ENTER"))
            {
                result = "\n";
            }
            if (as_msg.Contains("JT1"))
            {
                result = "\n";
            }
            if (as_msg.Contains("O[deg]"))
            {
                result = "\n";
            }
            return result;
        }

        /// <summary>
        /// The confirmation phrase here leaves out the "¿ " prefix used in ChkASSpanish, so it
        /// matches the question whether or not that prefix is present.
        /// </summary>
        private string ChkCmdSpanish(string as_msg)
        {
            string result = "";
            if (as_msg.Contains("Está seguro?"))
            {
                result = "1\n";
            }
            if (as_msg.Contains("Si selecciona no, pulse"))
            {
                result = "\n";
            }
            if (as_msg.Contains("JT1"))
            {
                result = "\n";
            }
            if (as_msg.Contains("O[deg]"))
            {
                result = "\n";
            }
            return result;
        }

        private string ChkCmdDutch(string as_msg)
        {
            string result = "";
            if (as_msg.Contains("Zeker weten?"))
            {
                result = "1\n";
            }
            if (as_msg.Contains("druk dan alleen op RETURN"))
            {
                result = "\n";
            }
            if (as_msg.Contains("JT1"))
            {
                result = "\n";
            }
            if (as_msg.Contains("O[deg]"))
            {
                result = "\n";
            }
            return result;
        }

        /// <summary>
        /// Czech command prompts use the English command table.
        /// </summary>
        private string ChkCmdCzech(string as_msg)
        {
            return this.ChkCmdEnglish(as_msg);
        }

        /// <summary>
        /// Uses the same fixed language order and first-non-empty rule as ChkASAll, applied to the
        /// command tables; it returns "" when no table matches.
        /// </summary>
        private string ChkCmdAll(string as_msg)
        {
            string text = "";
            text = this.ChkCmdJapanese(as_msg);
            if (string.IsNullOrEmpty(text))
            {
                text = this.ChkCmdEnglish(as_msg);
            }
            if (string.IsNullOrEmpty(text))
            {
                text = this.ChkCmdItalian(as_msg);
            }
            if (string.IsNullOrEmpty(text))
            {
                text = this.ChkCmdFrench(as_msg);
            }
            if (string.IsNullOrEmpty(text))
            {
                text = this.ChkCmdGerman(as_msg);
            }
            if (string.IsNullOrEmpty(text))
            {
                text = this.ChkCmdChinese(as_msg);
            }
            if (string.IsNullOrEmpty(text))
            {
                text = this.ChkCmdKorean(as_msg);
            }
            if (string.IsNullOrEmpty(text))
            {
                text = this.ChkCmdRussian(as_msg);
            }
            if (string.IsNullOrEmpty(text))
            {
                text = this.ChkCmdPolish(as_msg);
            }
            if (string.IsNullOrEmpty(text))
            {
                text = this.ChkCmdSpanish(as_msg);
            }
            if (string.IsNullOrEmpty(text))
            {
                text = this.ChkCmdDutch(as_msg);
            }
            return text;
        }

        /// <summary>
        /// Decides whether a command prompt gets an automatic reply. It returns true and fills
        /// resp_msg when a reply was found, and false with resp_msg left empty otherwise.
        /// </summary>
        private bool ThrCmdInquiry(string as_msg, ref string resp_msg)
        {
            // resp_msg is cleared first, so every false return, including the inspect-mode one,
            // leaves it empty.
            resp_msg = "";
            // _LastLog and _ResetTimeout are updated before the inspect check, so they change even
            // when no reply will be given.
            this._LastLog = as_msg;
            this._ResetTimeout = true;
            bool result;
            // In inspect mode the prompt is never answered, and it is neither encoded nor logged.
            if (this._IsInspect)
            {
                result = false;
            }
            else
            {
                // The encoded text replaces as_msg, so both the log line and the phrase tables
                // work on the encoded form, not the raw prompt.
                as_msg = this.ThrEncodeText(as_msg);
                this.ThrAddLogFile("+++CmdInquiry+++ " + as_msg);
                switch (this._Language)
                {
                    case As_Datei.RobotLanguage.Japanese:
                        resp_msg = this.ChkCmdJapanese(as_msg);
                        break;
                    case As_Datei.RobotLanguage.English:
                        resp_msg = this.ChkCmdEnglish(as_msg);
                        break;
                    case As_Datei.RobotLanguage.Italian:
                        resp_msg = this.ChkCmdItalian(as_msg);
                        break;
                    case As_Datei.RobotLanguage.French:
                        resp_msg = this.ChkCmdFrench(as_msg);
                        break;
                    case As_Datei.RobotLanguage.German:
                        resp_msg = this.ChkCmdGerman(as_msg);
                        break;
                    case As_Datei.RobotLanguage.Chinese:
                        resp_msg = this.ChkCmdChinese(as_msg);
                        break;
                    case As_Datei.RobotLanguage.Korean:
                        resp_msg = this.ChkCmdKorean(as_msg);
                        break;
                    case As_Datei.RobotLanguage.Russian:
                        resp_msg = this.ChkCmdRussian(as_msg);
                        break;
                    case As_Datei.RobotLanguage.Polish:
                        resp_msg = this.ChkCmdPolish(as_msg);
                        break;
                    case As_Datei.RobotLanguage.Spanish:
                        resp_msg = this.ChkCmdSpanish(as_msg);
                        break;
                    case As_Datei.RobotLanguage.Dutch:
                        resp_msg = this.ChkCmdDutch(as_msg);
                        break;
                    case As_Datei.RobotLanguage.Czech:
                        resp_msg = this.ChkCmdCzech(as_msg);
                        break;
                    // Any _Language value not named above, such as an unset or unknown one, falls
                    // back to searching all languages through ChkCmdAll.
                    default:
                        resp_msg = this.ChkCmdAll(as_msg);
                        break;
                }
                // The reply is logged with Trim so that its trailing newline does not break the
                // log line; resp_msg itself keeps the newline.
                if (!string.IsNullOrEmpty(resp_msg))
                {
                    this.ThrAddLogFile("+++CmdInquiry+++ <<< " + resp_msg.Trim());
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Records the prompt and sets the timeout-reset flag just as ThrCmdInquiry does, but never
        /// answers. It always returns false and leaves resp_msg unchanged.
        /// </summary>
        private bool ThrIgnoreInquiry(string as_msg, ref string resp_msg)
        {
            this._LastLog = as_msg;
            this._ResetTimeout = true;
            return false;
        }
    }
}
