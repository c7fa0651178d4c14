/*
 * Holds the updater's on-screen texts in public static string fields and switches them between
 * German and English. A caller passes a language ID to SetLanguage. When the ID equals
 * Constants.lang_Client_atDe it runs the German block, and for any other ID it runs the English
 * block. Either block records the choice in _CurrentLanguage and overwrites the text fields.
 * SetLanguage then raises EventLanguageChange so subscribers can read the new texts. The fields
 * and the current language are process-wide shared state, and several texts are composite-format
 * strings that callers must fill through string.Format before showing them.
 */
using System;
using System.Linq;

/// <summary>
/// Static store for every on-screen text of the updater. Apart from itsDravovexUpdater and
/// itsCopyRight, each text field stays null until SetLanguage has run once, so it must be called
/// before any screen reads a text.
/// </summary>
public static class LanguageData
{
    #region ***** LANGUAGE CURRENTLY USED *****
    /// <summary>
    /// Names the two languages SetLanguage can switch to. The explicit 0 and 1 are only the enum's
    /// own values: SetLanguage chooses a branch by comparing its integer argument with
    /// Constants.lang_Client_atDe, not by casting that argument to this enum.
    /// </summary>
    public enum DravovexLanguageType
    {
        English = 0,
        German = 1
    };

    /// <summary>
    /// Read-only view of the language chosen by the last SetLanguage call. Before any call it
    /// already reports English while the text fields are still unset, so it cannot tell whether
    /// SetLanguage has run.
    /// </summary>
    public static DravovexLanguageType CurrentLanguage
    {
        get { return _CurrentLanguage; }
    }

    /// <summary>
    /// Starts as English and is written only inside SetLanguage, once at the top of each branch.
    /// </summary>
    private static DravovexLanguageType _CurrentLanguage = DravovexLanguageType.English;

    /// <summary>
    /// Raised at the end of SetLanguage, after every assignment of the chosen branch has run, so a
    /// handler that re-reads the fields sees that branch's texts. It is fired with null as both
    /// sender and event args, so handlers must not use either. Because the event is static, it
    /// keeps each subscriber reachable until that subscriber removes its handler.
    /// </summary>
    public static event EventHandler EventLanguageChange;
    #endregion

    /// <summary>
    /// Switches the localizable texts in a single call. An unknown or out-of-range ID is not
    /// rejected; it falls into the English branch. Calling it again with the same ID reassigns the
    /// same strings and still raises EventLanguageChange. If a field is assigned in one branch but
    /// not the other, switching language leaves the previous language's text in that field.
    /// </summary>
    public static void SetLanguage(int theLanguageID)
    {
        //german language data
        if (theLanguageID == Constants.lang_Client_atDe)
        {
            // Recorded before the texts, but subscribers are only told about the change after the
            // whole block has run.
            _CurrentLanguage = DravovexLanguageType.German;

            itsConfig = "Konfiguration";

            // The link target is chosen per language, unlike itsCopyRight, which SetLanguage never
            // touches.
            itsCopyRightURL = "http://www.studio.example/de";

            itsSave = "speichern";


            itsErrorMessageHeader = "Ein unerwarteter Fehler ist aufgetreten";
            // This German text breaks lines with a \n escape inside the literal instead of
            // FileData.NewLine.
            itsErrorMessageText = "Wir haben alle nötigen Fehler-Informationen in die Zwischenablage kopiert. Bitte helfen sie mit, Dravovex zu verbessern, indem sie diesen Fehler melden. \n Vielen Dank!";
            itsErrorMessageHint = "Verwenden Sie Strg + V um die Informationen ihrer Fehlermeldung einzufügen";
            itsReportError = "Fehler melden";
            itsErrorCheckProxySettings = "Konnte keine Verbindung zum Webservice herstellen, kontrollieren sie die Proxy-Einstellungen und starten sie den Dravovex Updater neu. Port 80, 8080 und 443 müssen offen sein.";
            itsOK = "Schliessen";

            // Button caption; itsConfigSystemTest below is the section title for the same network
            // test.
            itsConfigButtonSystemTest = "Netzwerktest starten";

            itsConfigUseProxy = "verwende Proxy";
            itsConfigProxyHost = "Proxy Adresse :";
            itsConfigDisplayWarning = "Aktiviere Systemcheck Warnungen beim Start";

            itsConfigSystemTest = "Netzwerktest";

            // Header and close caption of the download-details window; the header reads the same
            // in both branches.
            itsConnectionInfoHeader = "DOWNLOAD DETAILS";
            itsConnectionInfoClose = "SCHLIESSEN";

            // Log actions and the result actions below form parallel pairs: one copies to the
            // clipboard, the other saves to a text file.
            itsLogCopyToClipboard = "Kopiere log in die Zwischenablage";
            itsLogSaveToFile = "speichere log in Textdatei";

            itsResultCopyToClipboard = "Testergebnis in die Zwischenablage kopiern";
            itsResultSaveToFile = "Testergebnis in einer Textdatei speichern...";

            // Three status texts for the network test: one while it runs and one for each outcome,
            // no errors or errors found.
            itsTestRunning = "Netzwerktest läuft...";
            itsTestFinished = "Netzwerktest abgeschlossen. Keine Fehler gefunden!";
            itsTestFinishedErrors = "Test abgeschlossen. Es sind Fehler aufgetreten!";

            // System-requirement texts. Needed and Current are column captions, and Mem, GPUMem
            // and Harddrive label the compared resources.
            itsSysTestHeader = "Dravovex Systemtest";        
            itsSysTestNeeded = "Benötigt";
            itsSysTestCurrent = "Aktuell";
            itsSysTestMem = "RAM";
            itsSysTestGPUMem = "GPU RAM";
            itsSysTestHarddrive = "Festplatte";
            itsSysTestText1 = "Leider erfüllt Ihr Computer nicht die minimalen Systemvorraussetzungen.";
            itsSysTestText2 = "Sie können Dravovex trotzdem zu starten. Es können jedoch Probleme während dem Spielen auftreten.";
            itsSysTestGPUDriverVersion = "Grafikkarten Treiber Version";
            itsSysTestPixelShader = "Pixel Shader Version";
            itsSysTestVertexShader = "Vertex Shader Version";
            itsSysTestGPU = "Grafikkarte";
            // Fixed wording with no placeholder, so it always states two adapters, whatever number
            // was actually detected.
            itsSysTestGPUAboveOne = "2 Grafikkarten gefunden";
            itsSysTestGPUNotSupported = "Grafikkarte nicht unterstützt";
            itsSysTestAbort = "BEENDEN";
            itsSysTestContinue = "SCHLIESSEN";
            itsSysTestShowAgain = "Diese Warnung erneut anzeigen";
            itsSysTestTwoGPUWarning = "Bitte vergewissere dich, dass für Dravovex die leistungsfähigere Grafikkarte verwendet wird.";

            itsUnknown = "Unbekannt";
            
            itsNoReleaseNotesAvailable = "keine Versionsinfo verfügbar";

            // Uses a literal \n\n to leave an empty line before the warning, whereas the English
            // branch builds the same gap from two FileData.NewLine values.
            itsErrorDravovexIsStarted = "Dravovex läuft gerade. Es ist nicht möglich den Dravovex Updater zu starten, während Dravovex aktiv ist.\n\nWollen Sie Dravovex nun schließen? ACHTUNG: Nicht gespeicherter Fortschritt geht verloren!";
            itsErrorUnableToKill = "Dravovex konnte nicht geschlossen werden. Updater wird nun geschlossen.";

            itsMainFooterVersion = "DRAVOVEX UPDATER VERSION";
            itsMainFooterConfig = "KONFIGURATION";
            itsMainFooterLog = "LOG";
            // Both language labels get the same value in both branches, so each language name is
            // shown in its own language whichever language is active.
            itsMainFooterEnglish = "ENGLISH";
            itsMainFooterGerman = "DEUTSCH";

            itsMainSysCheckHeader = "WARNUNG!";
            // Two sentences joined by whatever FileData.NewLine holds, so the line break follows
            // that shared value rather than a literal escape.
            itsMainSysCheckText = "Die Systemüberprüfung deutet darauf hin, dass Ihr System nicht den Mindestanforderungen entspricht (siehe DETAILS)"
                                  + FileData.NewLine
                                  + "Sie können diese Warnung ignorieren und Dravovex trotzdem starten. Es können jedoch Probleme während dem Spielen auftreten.";
            itsMainSysCheckDetails = "Details";
            itsMainSysCheckDontShow = "Diese Meldung nicht mehr anzeigen";
            // Refers to the KONFIGURATION menu by the same word that itsMainFooterConfig shows in
            // this branch, so renaming that footer label means rewording this text too.
            itsMainSysCheckDontText2 = "Sie können diese Warnung im Menü KONFIGURATION jederzeit wieder aktivieren.";
            itsMainSysCheckDontIgnore = "Diese Warnung ignorieren und Dravovex trotzdem starten";

            itsUpdateCheckHeader = "Suche nach Aktualisierungen...";
            // The {0} in each of these four texts expects one argument, the version to show.
            // Passing no argument to string.Format throws a FormatException, and showing the field
            // without formatting displays the braces literally.
            itsUpdateAvailablePreHeaderGame = "Ihre aktuelle Spielversion ist {0}";
            itsUpdateAvailablePreHeaderUpdater = "Ihre aktuelle Dravovex Updater Version ist {0}";
            itsUpdateAvailableHeaderGame = "Eine neue Spielversion ({0}) ist verfügbar!";
            itsUpdateAvailableHeaderUpdater = "Eine neue Version des Dravovex Updaters ({0}) ist verfügbar!";
            itsUpdateAvailableNotes = "Versionsinfo anzeigen";
            itsUpdateAvailableUpdateNow = "Aktualisierung starten";
            itsUpdateAvailableSkipUpdate = "überspringen";
            // Has no placeholder, so formatting it with a version argument leaves the text
            // unchanged.
            itsUpdateAvailableNoLocalVersion = "Derzeit ist keine Spielversion installiert.";

            // Needs one argument for {0}, like the version texts above.
            itsUpdateHeader = "Dravovex Version {0}";
            itsUpdateInit = "Download wird gestartet...";
            itsUpdateHashing = "Downloadcache wird überprüft...";
            itsUpdateDownloading = "Download läuft...";
            itsUpdateUnpack = "Download abgeschlossen. Update wird installiert.";
            itsUpdateDetails = "Download-details";
            itsUpdateProblems = "Probleme beim Download?";
            // Composite format with two arguments: minutes, then seconds padded to two digits by
            // the 00 custom format. For example, string.Format(itsUpdateTimeLeft, 3, 7) gives "3
            // min 07 sek verbleiben". The padding only applies to numeric arguments; a string
            // passed as the seconds is printed unpadded.
            itsUpdateTimeLeft = "{0} min {1:00} sek verbleiben";

            // Both texts need one argument for {0}; they differ only in whether the game is being
            // started or is waiting to be started.
            itsUpToDatePreHeaderStarting = "Dravovex Version {0} wird gestartet...";
            itsUpToDatePreHeaderWaiting = "Dravovex Version {0} ist bereit.";
            itsUpToDateHeader = "IHRE SPIELVERSION IST AUF DEM NEUESTEN STAND!";
            itsUpToDateStartGame = "starte spiel";

            itsSupport = "SUPPORT";
            itsSupportRestartDownload = "Download wiederholen";
            itsSupportContinue = "weiter";

            // The proxy and firewall support pages get identical introductions here, but they are
            // separate fields, so changing one leaves the other as it is.
            itsSupportProxyText = "Sie haben Probleme mit dem Download von Dravovex? Keine Panik - wir tun unser Bestes, um Ihnen bei der Lösung des Problems zu helfen. Bitte beantworten Sie dazu einige Fragen:";

            itsSupportProxyUseQuestion = "Verwenden Sie einen Proxyserver?";
            itsSupportProxyUseYes = "Ja, ich verwende einen Proxyserver.";
            itsSupportProxyUseNo = "Nein, ich verwende keinen Proxyserver.";
            itsSupportProxyInfo = "Was ist ein Proxyserver?";

            itsSupportProxyConfigHeader = "PROXYSERVER KONFIGURIEREN";
            // Points the user to the KONFIGURATION menu, which must keep matching the menu label
            // set above.
            itsSupportProxyConfigText = "Wenn Sie einen Proxyserver verwenden, der hier nicht automatisch angezeigt wird, tragen Sie bitte die Adresse und den Port ein. Sie können die Einstellungen jederzeit im Menü KONFIGURATION ändern.";
            itsSupportProxyConfigHost = "Proxyserver Adresse";
            itsSupportProxyConfigPort = "Port";
            itsSupportProxyConfigInfo = "Wo kann ich meine Proxyserver Einstellungen finden?";

            itsSupportFirewallText = "Sie haben Probleme mit dem Download von Dravovex? Keine Panik - wir tun unser Bestes, um Ihnen bei der Lösung des Problems zu helfen. Bitte beantworten Sie dazu einige Fragen:";
            itsSupportFirewallQuestion = "Ist Ihre Firewall richtig konfiguriert?";
            itsSupportFirewallCheckboxText = "Ja, meine Firewall erlaubt 'Dravovex.exe' den Zugriff ins Internet.";
            itsSupportFirewallInfo = "Wie kann ich meine Firewall richtig konfigurieren?";

            itsSupportSystemTestStartText = "Nachdem Proxyserver und Firewall überprüft wurden starten Sie bitte den Netzwerktest, um festzustellen, ob die Probleme nun behoben sind.";
            itsSupportSystemTestStartRunNow = "Netzwerktest starten";
            itsSupportSystemTestStartLink = "Was macht der Netzwerktest?";

            itsSupportSystemTestRunningText = "Netzwerktest wird durchgeführt - bitte warten...";
            itsSupportSystemTestRunningShowDetails = "Details anzeigen";
            itsSupportSystemTestRunningSkipTest = "Netzwerktest überspringen";

            itsSupportSystemTestFailureHeader = "Der Netzwerktest hat Probleme erkannt.";
            // Contains a literal \n line break and mentions Strg+V, which matches the clipboard
            // copy described in the text.
            itsSupportSystemTestFailureText = "Die Ergebnisse des Netzwerktests wurden in die Zwischenablage kopiert. Bitte senden Sie eine Supportanfrage und fügen die Ergebnisse mit Strg+V ein.\nSie können den Netzwerktest jederzeit im Menü KONFIGURATION wiederholen.";
            itsSupportSystemTestFailureLink = "Supportanfrage senden";
            itsSupportSystemTestFailureText2 = "Wir bemühen uns, Ihnen rasch auf support.game.example Hilfe anzubieten.";

            itsSupportSystemTestSuccessHeader = "Der Netzwerktest wurde erfolgreich abgeschlossen!";
            itsSupportSystemTestSuccessText = "Sie können nun erneut versuchen, das Update herunterzuladen.\nSollte das Problem weiterhin bestehen, senden Sie uns bitte eine Supportanfrage. Fügen Sie das Ergebnis des Netzwerktest mit Strg+V in die Supportanfrage ein. Vielen Dank!";

            itsSupportSystemTestSkipHeader = "Sie haben den Netzwerktest übersprungen.";
            itsSupportSystemTestSkipText = "Bitte versuchen Sie nun erneut, das Update herunterzuladen.";

            itsDownloadSkippedHeader = "Aktualisierung wurde übersprungen";
            // Needs one argument for {0}, the version that will be started.
            itsDownloadSkippedText = "Dravovex Version {0} wird gestartet.";

            itsCouldNotStartHeader = "Dravovex konnte nicht gestartet werden";
            itsCouldNotStartText = "Das Spiel konnte nach dem Entpackvorgang nicht gestartet werden. Es ist möglich, dass ihr Virenscanner nicht mit Dravovex verträgt. Sie können versuchen Ihren Virenscanner zu deaktivieren und Dravovex neu zu starten.";
            itsCouldNotStartLink = "Jetzt eine Supportanfrage senden";

            itsGameConfigQuality = "Grafikqualität des Spiels";
            itsGameConfigAutostart = "Aktiviere Spiel-Autostart";

            itsCouldNotConnect = "Es scheint ein Problem mit der Internetverbindung zu geben. Bitte überprüfen Sie Ihre Netzwerkeinstellungen und versuchen Sie es später noch einmal.";

            itsDevModeHeader = "Entwickler Modus";
            itsDevModeText = "Bitte wählen Sie die Version aus, die heruntergeladen werden soll:";

            // The three quality labels come in ascending order: fast, medium, high.
            itsQualityFast = "SCHNELLE DARSTELLUNG";
            itsQualityGood = "MITTLERE QUALITÄT";
            itsQualityBeautiful = "HOHE QUALITÄT";
        }
        else
        {
            // Fallback branch, reached for every ID except Constants.lang_Client_atDe.
            _CurrentLanguage = DravovexLanguageType.English;

            itsConfig = "configuration";

            // Language-specific link target, the English counterpart of the German assignment
            // above.
            itsCopyRightURL = "http://www.studio.example/en";

            itsSave = "save";

            itsErrorMessageHeader = "Whops - an unexpected error has occured";
            itsErrorMessageText = "We don't want to bother you with any details, so we copied the errorlog to your clipboard. Please help us to improve Dravovex by reporting this problem";
            itsErrorMessageHint = "Use Ctrl + V to paste the errorlog into your report";
            itsReportError = "report error";
            itsErrorCheckProxySettings = "Could not connect to webservice, check your proxy settings and restart the updater. Port 80, 8080 and 443 need to be open";
            itsOK = "Close";

            itsConfigButtonSystemTest = "start network test";

            itsConfigUseProxy = "Use Proxy";
            itsConfigProxyHost = "Proxy address :";
            itsConfigDisplayWarning = "enable system requirement warnings";
            itsConfigSystemTest = "networktest";

            itsConnectionInfoHeader = "DOWNLOAD DETAILS";
            itsConnectionInfoClose = "CLOSE";

            // Assigned in the opposite order to the German branch; the order has no effect because
            // each line only stores a string.
            itsLogSaveToFile = "save log to textfile...";
            itsLogCopyToClipboard = "copy log to clipboard";

            itsResultSaveToFile = "save result to textfile...";
            itsResultCopyToClipboard = "copy result to clipboard";

            itsTestRunning = "test running...";
            itsTestFinished = "test complete - no errors";
            itsTestFinishedErrors = "test complete - there were errors";

            itsSysTestHeader = "Dravovex system test";
            itsSysTestNeeded = "Needed";
            itsSysTestCurrent = "Current";
            itsSysTestMem = "RAM";
            itsSysTestGPUMem = "GPU RAM";
            itsSysTestHarddrive = "Harddrive";
            itsSysTestText1 = "Your computer does not meet the minimum requirements to play Dravovex.";
            itsSysTestText2 = "You can try to start Dravovex anyway. But there could be problems, which influence the playing of the game or even game crashes.";
            itsSysTestGPUDriverVersion = "Graphic driver version";
            itsSysTestPixelShader = "Pixelshader support";
            itsSysTestVertexShader = "Vertexshader support";
            itsSysTestGPU = "Graphic adapter";
            itsSysTestGPUAboveOne = "2 adapters found";
            itsSysTestGPUNotSupported = "adapter not supported";
            itsSysTestAbort = "EXIT";
            itsSysTestContinue = "CLOSE";
            itsSysTestShowAgain = "Show this warning again.";
            itsSysTestTwoGPUWarning = "Please make sure, that Dravovex is using the more powerfull one.";

            itsUnknown = "Unknown";

            itsNoReleaseNotesAvailable = "Release notes are not available for this version.";

            // Two FileData.NewLine values leave an empty line before the warning sentence.
            itsErrorDravovexIsStarted = "Dravovex is running. It is not possible to start launcher while dravovex is running. Do you want kill the running game?"
                            + FileData.NewLine + FileData.NewLine
                            + "ATTENTION: Unsaved progress will be lost!";

            itsErrorUnableToKill = "Dravovex could not be closed. Updater will be closed now.";              

            itsMainFooterVersion = "DRAVOVEX UPDATER VERSION";
            itsMainFooterConfig = "CONFIGURATION";
            itsMainFooterLog = "LOG";
            itsMainFooterEnglish = "ENGLISH";
            itsMainFooterGerman = "DEUTSCH";

            itsMainSysCheckHeader = "WARNING!";
            // Joined with FileData.NewLine, like the German counterpart, so both languages break
            // this warning the same way.
            itsMainSysCheckText = "Sorry, but it seems that your system does not meet all the minimum systemrequirements. See the list below for details."
                                + FileData.NewLine
                                + "You can ignore this warning and start Dravovex anyway, but be aware that problems might rise during the execution of the game.";
            
            itsMainSysCheckDetails = "DETAILS";
            itsMainSysCheckDontShow = "Don't show this warning anymore.";
            itsMainSysCheckDontText2 = "You can re-enable the system requirement warnings in the CONFIGURATION menu.";
            itsMainSysCheckDontIgnore = "IGNORE THIS WARNING AND START DRAVOVEX ANYWAY";

            itsUpdateCheckHeader = "CHECKING FOR UPDATES...";
            // Each {0} in this group takes one version argument, as in the German branch, so
            // callers can format either language with the same arguments.
            itsUpdateAvailablePreHeaderGame = "Your current game version is {0}";
            itsUpdateAvailablePreHeaderUpdater = "Your current updater version is {0}";
            itsUpdateAvailableHeaderGame = "A NEW GAME VERSION ({0}) IS AVAILABLE!";
            itsUpdateAvailableHeaderUpdater = "A NEW UPDATER VERSION ({0}) IS AVAILABLE!";
            itsUpdateAvailableNotes = "read release notes";
            itsUpdateAvailableUpdateNow = "UPDATE NOW";
            itsUpdateAvailableSkipUpdate = "SKIP";
            // Has no placeholder, like its German counterpart.
            itsUpdateAvailableNoLocalVersion = "Currently there is no game version installed.";

            itsUpdateHeader = "DRAVOVEX VERSION {0}";
            itsUpdateInit = "Initializing download...";
            itsUpdateHashing = "Hashing...";
            itsUpdateDownloading = "Downloading...";
            itsUpdateUnpack = "Download complete - applying update...";
            itsUpdateDetails = "DOWNLOAD DETAILS";
            itsUpdateProblems = "DOWNLOAD PROBLEMS?";
            // Same two-argument layout as the German text. For example,
            // string.Format(itsUpdateTimeLeft, 12, 5) gives "12 min 05 sec left". The argument
            // order is shared by both languages, so moving a placeholder means changing both
            // branches.
            itsUpdateTimeLeft = "{0} min {1:00} sec left";

            itsUpToDatePreHeaderStarting = "Dravovex version {0} is starting...";
            itsUpToDatePreHeaderWaiting = "Dravovex version {0} is ready.";
            itsUpToDateHeader = "YOUR GAME IS UP TO DATE!";
            itsUpToDateStartGame = "start game now";

            itsSupport = "SUPPORT";
            itsSupportRestartDownload = "RESTART DOWNLOAD NOW";
            itsSupportContinue = "CONTINUE";

            // The English proxy and firewall introductions are identical, each split by
            // FileData.NewLine, while the German ones stay on one line.
            itsSupportProxyText = "The download of the game does not work for you? Don't panic. We'll do our best to help you out!"
                                + FileData.NewLine
                                + "Please answer a few questions, to narrow down the problem:";

            itsSupportProxyUseQuestion = "Do you use a proxy server?";
            itsSupportProxyUseYes = "Yes, I do use a proxy server.";
            itsSupportProxyUseNo = "No, I don't use a proxy server.";
            itsSupportProxyInfo = "What is a proxy server and how can I find out, if my system uses one?";

            itsSupportProxyConfigHeader = "CONFIGURE PROXY SERVER";
            // Mentions the CONFIGURATION menu, which matches the itsMainFooterConfig value of this
            // branch.
            itsSupportProxyConfigText = "Dravovex updater needs to communicate with the update server through your proxy server." 
                                        + FileData.NewLine
                                        + "You can change the proxy server settings at any time in the CONFIGURATION menu.";
            itsSupportProxyConfigHost = "proxy server adress";
            itsSupportProxyConfigPort = "port";
            itsSupportProxyConfigInfo = "Where can I find my proxy server configuration?";

            itsSupportFirewallText = "The download of the game does not work for you? Don't panic. We'll do our best to help you out!"
                                     + FileData.NewLine
                                     + "Please answer a few questions, to narrow down the problem:";
            itsSupportFirewallQuestion = "Is your firewall configured properly?";
            itsSupportFirewallCheckboxText = "Yes, my firewall allows DravovexUpdate.exe to connect to the internet.";
            itsSupportFirewallInfo = "How can I configure my firewall properly?";

            itsSupportSystemTestStartText = "Now that you have checked your proxy-server and firewall settings," 
                                          + FileData.NewLine 
                                          + "we ask you to perform a networktest to see if the download problems are solved now.";
            itsSupportSystemTestStartRunNow = "RUN NETWORKTEST NOW";
            itsSupportSystemTestStartLink = "What does the networktest do exactly?";

            itsSupportSystemTestRunningText = "networktest running - please wait";
            itsSupportSystemTestRunningShowDetails = "SHOW DETAILS...";
            itsSupportSystemTestRunningSkipTest = "SKIP TEST";

            itsSupportSystemTestFailureHeader = "Sorry, but the networktest still found some problems in your configuration.";
            // Only the second sentence is put on its own line, through FileData.NewLine.
            itsSupportSystemTestFailureText = "The results of the networktest have been copied to your clipboard. Please use Ctrl + V to paste the results in your support request."
                                              + FileData.NewLine + "You can repeat the networktest at any time from the CONFIGURATION menu.";
            itsSupportSystemTestFailureLink = "Send a support request now";
            itsSupportSystemTestFailureText2 = "We´ll do our best to provide help on support.game.example";

            itsSupportSystemTestSuccessHeader = "The networktest finished successfully!";
            itsSupportSystemTestSuccessText = "Please try again to download the update. If you're still having problems, then repeat"
                                              + FileData.NewLine 
                                              + "this test and send us a support request. Please include your systemresults by pressing Ctrl+V. Thank you!";

            itsSupportSystemTestSkipHeader = "You decided to skip the networktest.";
            itsSupportSystemTestSkipText = "Please try again to download the update. If you're still having problems, then run the networktest" 
                                           + FileData.NewLine 
                                           + "and send a support request. Include your networktest results in your support request. Thank you!";

            itsDownloadSkippedHeader = "Update skipped";
            // Needs one argument for {0}, the version that will be started.
            itsDownloadSkippedText = "Dravovex version {0} is starting.";

            itsCouldNotStartHeader = "Could not start Dravovex";
            itsCouldNotStartText = "The game could not be started after unpacking. Please file a support request. It is possible, if you have an active anti virus scanner, that it interferes with Dravovex. You could try to deactivate it and try again.";
            itsCouldNotStartLink = "Send a support request now";

            itsGameConfigQuality = "graphical quality";
            itsGameConfigAutostart = "Autostart game";

            itsCouldNotConnect = "It seems that there is no active internetconnection. Please check your network settings and try again later.";

            itsDevModeHeader = "DEVELOPER MODE";
            itsDevModeText = "Please choose the version to download:";

            itsQualityFast = "FAST SETTINGS";
            itsQualityGood = "MEDIUM QUALITY";
            itsQualityBeautiful = "HIGH QUALITY";
        }

        //signal language event
        if (EventLanguageChange != null)
        {
            // Sender and args are passed as null. Handlers run synchronously on the calling thread
            // before SetLanguage returns, so an exception in a handler propagates out of
            // SetLanguage after the texts have already been switched.
            EventLanguageChange(null, null);
        }
    }

    #region ***** LANGUAGE CHANGE *****
    /// <summary>
    /// Initialized inline and never reassigned by SetLanguage, so this title can be read before the
    /// first language switch and is the same in both languages.
    /// </summary>
    public static string itsDravovexUpdater = "DRAVOVEX UPDATER";
    /// <summary>
    /// Like itsDravovexUpdater, set at type initialization and left unchanged by SetLanguage.
    /// </summary>
    public static string itsCopyRight = "© 2012 BY DRARETRO";

    /// <summary>
    /// From here on each field is null until SetLanguage assigns it. The fields are public and
    /// writable, so a value stored from elsewhere lasts only until the next SetLanguage call
    /// overwrites it.
    /// </summary>
    public static string itsConfig;
    public static string itsCopyRightURL;
    public static string itsSave;

    /// <summary>
    /// Texts for the unexpected-error dialog; itsOK is the caption of its close button.
    /// </summary>
    public static string itsErrorMessageHeader;
    public static string itsErrorMessageText;
    public static string itsErrorMessageHint;
    public static string itsReportError;
    public static string itsErrorCheckProxySettings;
    public static string itsOK;

    public static string itsConfigButtonSystemTest;

    public static string itsConfigUseProxy;
    public static string itsConfigProxyHost;
    public static string itsConfigDisplayWarning;
    public static string itsConfigSystemTest;

    public static string itsConnectionInfoHeader;
    public static string itsConnectionInfoClose;

    public static string itsLogCopyToClipboard;
    public static string itsLogSaveToFile;

    public static string itsResultCopyToClipboard;
    public static string itsResultSaveToFile;

    public static string itsTestRunning;
    public static string itsTestFinished;
    public static string itsTestFinishedErrors;

    /// <summary>
    /// System-requirement texts; both branches assign this group, although in a different order
    /// than the declarations.
    /// </summary>
    public static string itsSysTestNeeded;
    public static string itsSysTestCurrent;
    public static string itsSysTestMem;
    public static string itsSysTestGPUMem;
    public static string itsSysTestHarddrive;
    public static string itsSysTestHeader;
    public static string itsSysTestText1;
    public static string itsSysTestText2;
    public static string itsSysTestAbort;
    public static string itsSysTestContinue;
    public static string itsSysTestGPUDriverVersion;
    public static string itsSysTestPixelShader;
    public static string itsSysTestVertexShader;
    public static string itsSysTestGPU;
    public static string itsSysTestGPUAboveOne;
    public static string itsSysTestGPUNotSupported;
    public static string itsSysTestShowAgain;
    public static string itsSysTestTwoGPUWarning;

    public static string itsUnknown;

    public static string itsNoReleaseNotesAvailable;

    /// <summary>
    /// The first of these is a question, so it goes with a dialog that asks the user whether to
    /// close the running program.
    /// </summary>
    public static string itsErrorDravovexIsStarted;
    public static string itsErrorUnableToKill;

    public static string itsMainFooterVersion;
    public static string itsMainFooterConfig;
    public static string itsMainFooterLog;
    public static string itsMainFooterEnglish;
    public static string itsMainFooterGerman;

    public static string itsMainSysCheckHeader;
    public static string itsMainSysCheckText;
    public static string itsMainSysCheckDetails;
    public static string itsMainSysCheckDontShow;
    public static string itsMainSysCheckDontText2;
    public static string itsMainSysCheckDontIgnore;

    public static string itsUpdateCheckHeader;
    /// <summary>
    /// These four fields each contain one {0} placeholder and must be passed through string.Format
    /// with a version value.
    /// </summary>
    public static string itsUpdateAvailablePreHeaderGame;
    public static string itsUpdateAvailableHeaderGame;
    public static string itsUpdateAvailablePreHeaderUpdater;
    public static string itsUpdateAvailableHeaderUpdater;
    public static string itsUpdateAvailableNotes;
    public static string itsUpdateAvailableUpdateNow;
    public static string itsUpdateAvailableSkipUpdate;
    public static string itsUpdateAvailableNoLocalVersion;

    public static string itsUpdateHeader;
    public static string itsUpdateInit;
    public static string itsUpdateHashing;
    public static string itsUpdateDownloading;
    public static string itsUpdateUnpack;
    public static string itsUpdateDetails;
    public static string itsUpdateProblems;
    /// <summary>
    /// Contains {0} and {1:00}, so it needs minutes and seconds as arguments, in that order.
    /// </summary>
    public static string itsUpdateTimeLeft;

    /// <summary>
    /// Both fields contain one {0} placeholder for a version.
    /// </summary>
    public static string itsUpToDatePreHeaderStarting;
    public static string itsUpToDatePreHeaderWaiting;
    public static string itsUpToDateHeader;
    public static string itsUpToDateStartGame;

    public static string itsSupport;
    public static string itsSupportRestartDownload;
    public static string itsSupportContinue;

    public static string itsSupportProxyText;

    public static string itsSupportProxyUseQuestion;
    public static string itsSupportProxyUseYes;
    public static string itsSupportProxyUseNo;
    public static string itsSupportProxyInfo;

    public static string itsSupportProxyConfigHeader;
    public static string itsSupportProxyConfigText;
    public static string itsSupportProxyConfigHost;
    public static string itsSupportProxyConfigPort;
    public static string itsSupportProxyConfigInfo;

    /// <summary>
    /// Holds the same text as itsSupportProxyText in both branches, but as a separate field.
    /// </summary>
    public static string itsSupportFirewallText;
    public static string itsSupportFirewallQuestion;
    public static string itsSupportFirewallCheckboxText;
    public static string itsSupportFirewallInfo;

    public static string itsSupportSystemTestStartText;
    public static string itsSupportSystemTestStartRunNow;
    public static string itsSupportSystemTestStartLink;

    public static string itsSupportSystemTestRunningText;
    public static string itsSupportSystemTestRunningShowDetails;
    public static string itsSupportSystemTestRunningSkipTest;

    public static string itsSupportSystemTestFailureHeader;
    public static string itsSupportSystemTestFailureText;
    public static string itsSupportSystemTestFailureLink;
    public static string itsSupportSystemTestFailureText2;

    public static string itsSupportSystemTestSuccessHeader;
    public static string itsSupportSystemTestSuccessText;

    public static string itsSupportSystemTestSkipHeader;
    public static string itsSupportSystemTestSkipText;

    public static string itsDownloadSkippedHeader;
    /// <summary>
    /// Contains one {0} placeholder for the version being started.
    /// </summary>
    public static string itsDownloadSkippedText;

    public static string itsCouldNotStartHeader;
    public static string itsCouldNotStartText;
    public static string itsCouldNotStartLink;

    public static string itsGameConfigQuality;
    public static string itsGameConfigAutostart;

    public static string itsCouldNotConnect;


    public static string itsDevModeHeader;
    public static string itsDevModeText;

    /// <summary>
    /// Quality labels in ascending order, from fast to high quality.
    /// </summary>
    public static string itsQualityFast;
    public static string itsQualityGood;
    public static string itsQualityBeautiful;

    #endregion
}
