/*
 * Looks up user-interface text by key in the currently selected language and tells subscribers
 * when that language changes. The current language lives in one static property, and SetLanguage
 * is the only way to change it. SetLanguage raises LanguageChanged only when the value actually
 * differs. GetString turns the current language's enum value into an array index and picks that
 * entry from the translation table, so the enum's numeric values and the order of each array must
 * stay in step. A missing key does not throw; it comes back as a visible bracketed placeholder.
 */
using System;
using System.Collections.Generic;

namespace antimalware
{
    /// <summary>
    /// Static, so every screen shares one current language and one translation table for the whole
    /// process; no instance has to be created or passed around before calling GetString.
    /// </summary>
    public static class LanguageManager
    {
        /// <summary>
        /// Starts as AppLanguage.Russian before any SetLanguage call, so GetString works straight
        /// away and returns that language's entries. The private setter means other code can only
        /// change the value through SetLanguage, which keeps the change notification from being
        /// skipped.
        /// </summary>
        public static AppLanguage CurrentLanguage { get; private set; } = AppLanguage.Russian;
        
        /// <summary>
        /// Raised with no arguments. Handlers read the new value from CurrentLanguage or call
        /// GetString again to redraw their text. Handlers stay subscribed to this static event
        /// until they unsubscribe, so the event keeps a reference to each subscriber for as long as
        /// the process runs.
        /// </summary>
        public static event Action LanguageChanged;

        /// <summary>
        /// Switches the process-wide language and notifies subscribers. Passing the language that
        /// is already active does nothing, so a settings screen can call this on every save without
        /// triggering a redraw each time. The value is not checked against the translation arrays
        /// here; a value whose number falls outside them only fails later inside GetString.
        /// </summary>
        public static void SetLanguage(AppLanguage lang)
        {
            // Equality guard: notifications go out only on a real change. If Russian is current,
            // SetLanguage(AppLanguage.Russian) returns without raising LanguageChanged, while
            // switching to any other value raises it once.
            if (CurrentLanguage != lang)
            {
                // The property is assigned before the event fires. Handlers that call GetString
                // during the event therefore already get strings in the new language; swapping the
                // two lines would make them redraw in the old one.
                CurrentLanguage = lang;
                // The null-conditional invoke makes a change with no subscribers a plain
                // assignment with no exception. Handlers run synchronously on the caller's thread,
                // one after another, so SetLanguage returns only after every subscriber has
                // finished. An exception thrown by a handler comes out of SetLanguage, and
                // CurrentLanguage has already changed by then.
                LanguageChanged?.Invoke();
            }
        }

        /// <summary>
        /// Maps a text key to one string per language. Each entry lists three strings in the same
        /// order, and GetString picks one by casting CurrentLanguage to int, so position N in every
        /// array must match the enum member whose value is N. Adding a language means adding one
        /// string to every array in that same position. Entries are added through the collection
        /// initializer, which calls Add, so a repeated key throws while the class is being
        /// initialised and makes the whole class unusable. Keys use the default comparer, which is
        /// case-sensitive. Strings that contain {0} or {1} are format templates that callers fill
        /// in themselves.
        /// </summary>
        private static readonly Dictionary<string, string[]> translations = new Dictionary<string, string[]>
        {
            // DISCLAIMER
            { "DisclaimerTitle", new[] { "ВНИМАНИЕ! ОТКАЗ ОТ ОТВЕТСТВЕННОСТИ", "УВАГА! ВІДМОВА ВІД ВІДПОВІДАЛЬНОСТІ", "WARNING! DISCLAIMER" } },
            { "DisclaimerText", new[] { "Эта программа является мощным инструментом для управления ОС Windows.\nОна способна завершать критические процессы и изменять реестр.\n\nАвтор программы (Nordvik) НЕ несет ответственности за любые повреждения системы, потерю данных или синие экраны (BSOD), вызванные неправильным использованием данного ПО.\n\nПродолжая, вы подтверждаете, что действуете на свой страх и риск.", "Ця програма є потужним інструментом для управління ОС Windows.\nВона здатна завершувати критичні процеси та змінювати реєстр.\n\nАвтор програми (Nordvik) НЕ несе відповідальності за пошкодження системи, втрату даних або сині екрани (BSOD), спричинені неправильним використанням цього ПЗ.\n\nПродовжуючи, ви підтверджуєте, що дієте на свій страх і ризик.", "This software is a powerful tool for managing Windows OS.\nIt is capable of terminating critical processes and modifying the registry.\n\nThe author (Nordvik) is NOT responsible for any system damage, data loss, or blue screens (BSOD) caused by improper use of this software.\n\nBy continuing, you acknowledge that you use this software at your own risk." } },
            { "DisclaimerDecline", new[] { "Выход", "Вихід", "Exit" } },
            { "DisclaimerAccept", new[] { "Я ПОНИМАЮ И ПРИНИМАЮ", "Я РОЗУМІЮ ТА ПРИЙМАЮ", "I UNDERSTAND AND ACCEPT" } },
            { "AutoUpdate", new[] { "Автоматически проверять обновления при запуске", "Автоматично перевіряти оновлення під час запуску", "Check for updates automatically on startup" } },
            { "UpdateTitle", new[] { "Доступно обновление", "Доступне оновлення", "Update Available" } },
            { "UpdateMsg", new[] { "Вышла новая версия программы: {0}!\nТекущая версия: {1}\n\nХотите скачать обновление сейчас?", "Вийшла нова версія програми: {0}!\nПоточна версія: {1}\n\nБажаєте завантажити оновлення зараз?", "A new version is available: {0}!\nCurrent version: {1}\n\nDo you want to download the update now?" } },

            // ОБЩИЕ
            { "BackToMenu", new[] { "🔙 В меню", "🔙 У меню", "🔙 Back to Menu" } },
            { "Save", new[] { "💾 Сохранить", "💾 Зберегти", "💾 Save" } },

            // ГЛАВНОЕ МЕНЮ
            { "Menu_Title", new[] { "ANTIMALWARE", "ANTIMALWARE", "ANTIMALWARE" } },
            { "Menu_Subtitle", new[] { "Продвинутая защита и оптимизация", "Розширений захист та оптимізація", "Advanced Security & Optimization" } },
            { "Menu_AvTitle", new[] { "Антивирус", "Антивірус", "AntiVirus scan" } },
            { "Menu_AvSub", new[] { "Полное сканирование", "Повне сканування", "Run Full Scan" } },
            { "Menu_TmTitle", new[] { "Диспетчер задач", "Диспетчер завдань", "Task Manager" } },
            { "Menu_TmSub", new[] { "Просмотр процессов", "Перегляд процесів", "View Processes" } },
            { "Menu_UnlockTitle", new[] { "Системный доступ", "Системний доступ", "System Access" } },
            { "Menu_UnlockSub", new[] { "Снятие ограничений", "Зняття обмежень", "Unlock Restrictions" } },
            { "Menu_OptTitle", new[] { "Оптимизация", "Оптимізація", "Optimization" } },
            { "Menu_OptSub", new[] { "Ускорение системы", "Прискорення системи", "Boost Performance" } },
            
            { "Menu_BtnAV", new[] { "Антивирусный сканер", "Антивірусний сканер", "AntiVirus Scanner" } },
            { "Menu_BtnTM", new[] { "Диспетчер задач", "Диспетчер завдань", "Task Manager" } },
            { "Menu_BtnUnlock", new[] { "Разблокировка системы", "Розблокування системи", "System Unlocker" } },
            { "Menu_BtnOpt", new[] { "Оптимизация и Твики", "Оптимізація та Твіки", "Optimization & Tweaks" } },

            { "Menu_BtnSettings", new[] { "⚙️ Настройки", "⚙️ Налаштування", "⚙️ Settings" } },
            { "Menu_BtnGuide", new[] { "📖 Справка", "📖 Довідка", "📖 Guide" } },
            { "Menu_Github", new[] { "GitHub Разработчика", "GitHub Розробника", "Developer's GitHub" } },

            // АНТИВИРУСНЫЙ СКАНЕР
            { "AV_BtnQuick", new[] { "Быстрое сканирование", "Швидке сканування", "Quick Scan" } },
            { "AV_Title", new[] { "Антивирусный сканер", "Антивірусний сканер", "AntiVirus Scanner" } },
            { "AV_BtnFull", new[] { "Полное сканирование", "Повне сканування", "Full Scan" } },
            { "AV_BtnFolder", new[] { "Сканировать папку", "Сканувати папку", "Scan Folder" } },
            { "AV_CtxOpenLocation", new[] { "📂 Открыть расположение файла", "📂 Відкрити розташування файлу", "📂 Open file location" } },
            { "AV_MsgFileNotFound", new[] { "Файл не найден. Возможно, он уже удален.", "Файл не знайдено. Можливо, його вже видалено.", "File not found. It may have been deleted." } },
            { "AV_BtnPause", new[] { "⏸ Пауза", "⏸ Пауза", "⏸ Pause" } },
            { "AV_BtnResume", new[] { "▶ Продолжить", "▶ Продовжити", "▶ Resume" } },
            { "AV_BtnCancel", new[] { "⏹ Отмена", "⏹ Скасувати", "⏹ Cancel" } },
            { "AV_BtnStop", new[] { "Остановить", "Зупинити", "Stop" } },
            { "AV_BtnVT", new[] { "VirusTotal", "VirusTotal", "VirusTotal" } },
            { "AV_BtnDelete", new[] { "Удалить угрозы", "Видалити загрози", "Delete threats" } },
            { "AV_BtnSecurityManager", new[] { "🛡️ Карантин и Исключения", "🛡️ Карантин та Винятки", "🛡️ Quarantine & Exclusions" } },
            { "AV_BtnExclude", new[] { "✅ Исключить", "✅ Виключити", "✅ Exclude" } },
            { "AV_BtnNeutralize", new[] { "🔥 Обезвредить", "🔥 Знешкодити", "🔥 Neutralize" } },
            
            // ИСКЛЮЧЕНИЯ КОНТЕКСТНОГО МЕНЮ
            { "AV_CtxExcludeFile", new[] { "📄 Добавить файл в исключения", "📄 Додати файл у винятки", "📄 Exclude this file" } },
            { "AV_CtxExcludeFolder", new[] { "📁 Добавить папку в исключения", "📁 Додати папку у винятки", "📁 Exclude containing folder" } },

            // ЦЕНТР БЕЗОПАСНОСТИ
            { "SecMgr_Title", new[] { "Центр безопасности", "Центр безпеки", "Security Center" } },
            { "SecMgr_TabQ", new[] { "Карантин", "Карантин", "Quarantine" } },
            { "SecMgr_TabE", new[] { "Исключения", "Винятки", "Exclusions" } },
            { "SecMgr_Restore", new[] { "Восстановить", "Відновити", "Restore" } },
            { "SecMgr_DeletePerm", new[] { "Удалить навсегда", "Видалити назавжди", "Delete Permanently" } },
            { "SecMgr_AddFolder", new[] { "+ Папка", "+ Папка", "+ Folder" } },
            { "SecMgr_AddFile", new[] { "+ Файл", "+ Файл", "+ File" } },
            { "SecMgr_Remove", new[] { "Удалить", "Видалити", "Remove" } },
            { "SecMgr_RestoredMsg", new[] { "Файл успешно восстановлен!", "Файл успішно відновлено!", "File successfully restored!" } },
            { "SecMgr_RestoreErr", new[] { "Ошибка восстановления: ", "Помилка відновлення: ", "Restore error: " } },

            { "AV_ColPath", new[] { "Путь к обнаруженной угрозе", "Шлях до виявленої загрози", "Path to detected threat" } },
            { "AV_StatusWait", new[] { "Ожидание запуска...", "Очікування запуску...", "Waiting to start..." } },
            { "AV_StatusFull", new[] { "Загружено сигнатур: {0}. Полное сканирование...", "Завантажено сигнатур: {0}. Повне сканування...", "Signatures loaded: {0}. Full scan..." } },
            { "AV_StatusFolder", new[] { "Загружено сигнатур: {0}. Сканирование папки...", "Завантажено сигнатур: {0}. Сканування папки...", "Signatures loaded: {0}. Folder scan..." } },
            { "AV_StatusDone", new[] { "Завершено. Проверено файлов: {0}", "Завершено. Перевірено файлів: {0}", "Completed. Files checked: {0}" } },
            { "AV_MsgComplete", new[] { "Сканирование завершено!", "Сканування завершено!", "Scan complete!" } },
            { "AV_MsgAborted", new[] { "Сканирование прервано.", "Сканування перервано.", "Scan aborted." } },
            { "AV_MsgDelSuccess", new[] { "Выбранные угрозы удалены.", "Вибрані загрози видалено.", "Selected threats removed." } },
            { "AV_MsgClean", new[] { "Файл чист!\nVirusTotal не нашел угроз.", "Файл чистий!\nVirusTotal не знайшов загроз.", "File is clean!\nVirusTotal found no threats." } },
            { "AV_MsgMalware", new[] { "ВНИМАНИЕ!\nФайл помечен как ВРЕДОНОСНЫЙ!", "УВАГА!\nФайл позначений як ШКІДЛИВИЙ!", "WARNING!\nFile is marked as MALICIOUS!" } },
            
            // РУТКИТ И БУТКИТ
            { "AV_RootkitDetected", new[] { "[РУТКИТ] Скрытый процесс: {0} (PID: {1})", "[РУТКІТ] Прихований процес: {0} (PID: {1})", "[ROOTKIT] Hidden process: {0} (PID: {1})" } },
            { "AV_BootkitDetected", new[] { "[БУТКИТ] Повреждена сигнатура MBR (PhysicalDrive0)!", "[БУТКІТ] Пошкоджено сигнатуру MBR (PhysicalDrive0)!", "[BOOTKIT] MBR signature corrupted (PhysicalDrive0)!" } },
            { "AV_BootkitWarn", new[] { "Внимание: программа не может безопасно перезаписать MBR из Ring 3.\n\nДля удаления буткита загрузитесь с установочной флешки Windows, откройте командную строку и введите:\nbootrec /fixmbr", "Увага: програма не може безпечно перезаписати MBR з Ring 3.\n\nДля видалення буткіта завантажтеся з інсталяційної флешки Windows і введіть:\nbootrec /fixmbr", "Warning: MBR cannot be safely rewritten from Ring 3.\n\nTo remove the bootkit, boot from a Windows installation USB and run:\nbootrec /fixmbr" } },

            // РЕЗУЛЬТАТ ОДИНОЧНОГО СКАНИРОВАНИЯ
            { "AV_BtnClose", new[] { "Закрыть", "Закрити", "Close" } },
            { "AV_SingleCleanTitle", new[] { "Результат проверки", "Результат перевірки", "Scan Result" } },
            { "AV_SingleCleanMsg", new[] { "Файл чист! В локальной базе угроз не обнаружено.\nПри необходимости проверьте его через VirusTotal.", "Файл чистий! У локальній базі загроз не знайдено.\nЗа необхідності перевірте його через VirusTotal.", "File is clean! No threats found in the local database.\nCheck it via VirusTotal if necessary." } },
            { "AV_SingleInfectedTitle", new[] { "Обнаружена угроза", "Виявлено загрозу", "Threat Detected" } },
            { "AV_SingleInfectedMsg", new[] { "ВНИМАНИЕ! Выбранный файл ЗАРАЖЕН!", "УВАГА! Вибраний файл ЗАРАЖЕНО!", "WARNING! The selected file is INFECTED!" } },
            { "AV_SingleScanning", new[] { "Сканирование файла: {0}...", "Сканування файлу: {0}...", "Scanning file: {0}..." } },

            // ДИСПЕТЧЕР ЗАДАЧ И АВТОЗАГРУЗКА
            { "TM_Title", new[] { "Диспетчер задач и Автозагрузка", "Диспетчер завдань та Автозавантаження", "Task Manager & Startup Control" } },
            { "TM_Loader", new[] { "Сбор данных о системе...\nПожалуйста, подождите", "Збір даних про систему...\nБудь ласка, зачекайте", "Gathering system data...\nPlease wait" } },
            { "TM_Tab1", new[] { "Процессы", "Процеси", "Processes" } },
            { "TM_Tab2", new[] { "Сеть (TCP/UDP)", "Мережа (TCP/UDP)", "Network (TCP/UDP)" } },
            { "TM_Tab3", new[] { "Автозагрузка", "Автозавантаження", "Startup" } },
            { "TM_Tab4", new[] { "Планировщик", "Планувальник", "Task Scheduler" } },
            { "TM_Tab5", new[] { "Службы", "Служби", "Services" } },
            { "TM_Tab6", new[] { "Драйверы", "Драйвери", "Drivers" } },
            
            { "TM_BtnRefresh", new[] { "Обновить", "Оновити", "Refresh" } },
            { "TM_BtnRefreshNet", new[] { "Обновить сеть", "Оновити мережу", "Refresh Network" } },
            { "TM_BtnRefreshList", new[] { "Обновить список", "Оновити список", "Refresh List" } },
            { "TM_BtnRefreshTasks", new[] { "Обновить планировщик", "Оновити планувальник", "Refresh Scheduler" } },
            
            { "TM_AutoRefresh", new[] { "Автообновление (2 сек)", "Автооновлення (2 сек)", "Auto-refresh (2 sec)" } },
            { "TM_FilterLbl", new[] { "Фильтр отображения:", "Фільтр відображення:", "Display filter:" } },
            { "TM_FilterAll", new[] { "Все записи", "Всі записи", "All entries" } },
            { "TM_FilterRun", new[] { "Только Автозагрузка (Run / RunOnce)", "Тільки Автозавантаження (Run / RunOnce)", "Startup only (Run / RunOnce)" } },
            { "TM_FilterWinlogon", new[] { "Только Winlogon", "Тільки Winlogon", "Winlogon only" } },
            
            { "TM_CtxOpen", new[] { "📂 Открыть расположение файла", "📂 Відкрити розташування файлу", "📂 Open file location" } },
            { "TM_CtxSuspend", new[] { "❄️ Заморозить (Suspend)", "❄️ Заморозити (Suspend)", "❄️ Suspend process" } },
            { "TM_CtxResume", new[] { "🔥 Разморозить (Resume)", "🔥 Розморозити (Resume)", "🔥 Resume process" } },
            { "TM_CtxUncritical", new[] { "🛡️ Снять критичность", "🛡️ Зняти критичність", "🛡️ Remove critical status" } },
            { "TM_CtxKill", new[] { "❌ Завершить процесс", "❌ Завершити процес", "❌ Terminate process" } },
            { "TM_CtxToggle", new[] { "⚡ Переключить статус", "⚡ Перемкнути статус", "⚡ Toggle status" } },
            { "TM_CtxDelReg", new[] { "🗑️ Удалить запись / Восстановить Winlogon", "🗑️ Видалити запис / Відновити Winlogon", "🗑️ Delete entry / Restore Winlogon" } },
            { "TM_CtxDelFile", new[] { "☢️ УДАЛИТЬ ЗАПИСЬ И ФАЙЛ С ДИСКА", "☢️ ВИДАЛИТИ ЗАПИС ТА ФАЙЛ З ДИСКУ", "☢️ DELETE ENTRY AND FILE FROM DISK" } },
            { "TM_CtxProps", new[] { "📄 Свойства", "📄 Властивості", "📄 Properties" } },
            { "TM_CtxDelTask", new[] { "🗑️ Удалить системную задачу", "🗑️ Видалити системне завдання", "🗑️ Delete system task" } },

            // РАЗБЛОКИРОВКА
            { "UnlockTitle", new[] { "Разблокировка ограничений системы", "Розблокування обмежень системи", "System Restrictions Unlocking" } },
            { "UnlockLblHeader", new[] { "Ограничения системы", "Обмеження системи", "System Restrictions" } },
            { "UnlockBtn", new[] { "Разблокировать", "Розблокувати", "Unlock" } },
            { "UnlockSelectAll", new[] { "Выбрать все", "Вибрати все", "Select all" } },
            { "UnlockCol1", new[] { "Ключ (Ограничение)", "Ключ (Обмеження)", "Key (Restriction)" } },
            { "UnlockCol2", new[] { "Описание ограничения", "Опис обмеження", "Restriction description" } },
            { "UnlockCol3", new[] { "Статус", "Статус", "Status" } },
            { "UnlockStatusBlocked", new[] { "Заблокировано", "Заблоковано", "Blocked" } },
            { "UnlockStatusNormal", new[] { "Норма", "Норма", "Normal" } },
            { "UnlockStatusFound", new[] { "Найдено активных ограничений: {0}. Ожидание действий...", "Знайдено активних обмежень: {0}. Очікування дій...", "Active restrictions found: {0}. Waiting for actions..." } },
            { "UnlockWarn", new[] { "Выберите хотя бы одно ограничение для разблокировки!", "Виберіть хоча б одне обмеження для розблокування!", "Select at least one restriction to unlock!" } },
            { "UnlockSuccess", new[] { "Успешно разблокировано: {0}.\n\nНекоторые настройки применятся только после перезагрузки компьютера.", "Успішно розблоковано: {0}.\n\nДеякі налаштування будуть застосовані лише після перезавантаження комп'ютера.", "Successfully unlocked: {0}.\n\nSome settings will take effect only after a computer restart." } },

            { "UnlockCursor", new[] { "Восстановить курсор", "Відновити курсор", "Restore Cursor" } },
            { "UnlockCursorSuccessTitle", new[] { "Успех", "Успіх", "Success" } },
            { "UnlockCursorSuccess", new[] { "Курсор успешно сброшен к стандартному виду Windows!", "Курсор успішно скинуто до стандартного вигляду Windows!", "Cursor successfully reset to Windows default!" } },
            { "UnlockCursorErrorTitle", new[] { "Ошибка", "Помилка", "Error" } },
            { "UnlockCursorError", new[] { "Ошибка при восстановлении курсора: ", "Помилка при відновленні курсора: ", "Error restoring cursor: " } },

            // НАЗВАНИЯ БЛОКИРОВОК ДЛЯ GUI
            { "Restr_TaskMgr", new[] { "Блокировка Диспетчера задач", "Блокування Диспетчера завдань", "Task Manager is disabled" } },
            { "Restr_Reg", new[] { "Блокировка Редактора реестра", "Блокування Редактора реєстру", "Registry Editor is disabled" } },
            { "Restr_CMD", new[] { "Блокировка Командной строки", "Блокування Командного рядка", "Command Prompt is disabled" } },
            { "Restr_MMC", new[] { "Блокировка MMC (Консоль управления)", "Блокування MMC (Консоль управління)", "MMC is disabled" } },
            { "Restr_CtrlPanel", new[] { "Блокировка панели управления и параметров", "Блокування панелі керування та параметрів", "Control Panel & Settings are disabled" } },
            { "Restr_NoRun", new[] { "Блокировка окна 'Выполнить' (Win+R)", "Блокування вікна 'Виконати' (Win+R)", "'Run' window is disabled" } },
            { "Restr_NoViewOnDrive", new[] { "Блокировка доступа к диску из проводника", "Блокування доступу до диску з провідника", "Drive access from Explorer is disabled" } },
            { "Restr_NoDrives", new[] { "Скрытие диска из проводника", "Приховування диску з провідника", "Drives are hidden in Explorer" } },
            { "Restr_NoFind", new[] { "Блокировка поиска в Пуске", "Блокування пошуку в Пуску", "Search in Start Menu is disabled" } },
            { "Restr_NoViewContextMenu", new[] { "Блокировка контекстного меню на рабочем столе", "Блокування контекстного меню на робочу столі", "Desktop Context Menu is disabled" } },
            { "Restr_NoFolderOptions", new[] { "Блокировка настройки папок", "Блокування налаштування папок", "Folder Options are disabled" } },
            { "Restr_NoSecurityTab", new[] { "Блокировка вкладки 'Безопасность'", "Блокування вкладки 'Безпека'", "'Security' tab is disabled" } },
            { "Restr_NoFileMenu", new[] { "Скрытие меню 'Файл' в проводнике", "Приховування меню 'Файл' у провіднику", "'File' menu in Explorer is hidden" } },
            { "Restr_NoClose", new[] { "Блокировка выключения компьютера через Пуск", "Блокування вимкнення комп'ютера через Пуск", "Shut down from Start Menu is disabled" } },
            { "Restr_NoCommonGroups", new[] { "Скрытие разделов из Пуска", "Приховування розділів з Пуску", "Start Menu groups are hidden" } },
            { "Restr_StartMenuLogOff", new[] { "Скрытие 'Выхода из системы' в Пуске", "Приховування 'Виходу із системи' у Пуску", "Logoff in Start Menu is hidden" } },
            { "Restr_NoChangingWallPaper", new[] { "Запрет на смену обоев рабочего стола", "Заборона на зміну шпалер робочого столу", "Changing desktop wallpaper is disabled" } },
            { "Restr_NoWinKeys", new[] { "Отключение горячих клавиш Windows", "Вимкнення гарячих клавіш Windows", "Windows hotkeys are disabled" } },
            { "Restr_NoSetTaskbar", new[] { "Запрет изменения настроек панели задач", "Заборона зміни налаштувань панелі завдань", "Taskbar settings changes are disabled" } },
            { "Restr_DisableLockWorkstation", new[] { "Запрет блокировки системы (Win+L)", "Заборона блокування системи (Win+L)", "Lock Workstation (Win+L) is disabled" } },
            { "Restr_DisableChangePassword", new[] { "Запрет на смену пароля", "Заборона на зміну пароля", "Changing password is disabled" } },
            { "Restr_NoTrayContextMenu", new[] { "Запрет контекстного меню в трее", "Заборона контекстного меню в треї", "Tray context menu is disabled" } },
            { "Restr_DenyUsersFromMachGP", new[] { "Запрет обновления групповых политик", "Заборона оновлення групових політик", "Updating Group Policies is disabled" } },
            { "Restr_HidePowerOptions", new[] { "Скрытие меню питания (Сон, Перезагрузка)", "Приховування меню живлення (Сон, Перезавантаження)", "Power Options are hidden" } },
            { "Restr_DisableContextMenusInStart", new[] { "Запрет контекстного меню в Пуске", "Заборона контекстного меню у Пуску", "Start Menu context menus are disabled" } },
            { "Restr_DisableSR", new[] { "Отключение Восстановления системы", "Вимкнення Відновлення системи", "System Restore is disabled" } },
            { "Restr_DisableConfig", new[] { "Запрет настройки Восстановления системы", "Заборона налаштування Відновлення системи", "Configuring System Restore is disabled" } },
            { "Restr_NoLogoff", new[] { "Блокировка возможности выйти из системы", "Блокування можливості вийти із системи", "Logging off is disabled" } },

            // ОПТИМИЗАЦИЯ
            { "OptTitle", new[] { "Оптимизация и Твики Windows", "Оптимізація та Твіки Windows", "Windows Optimization & Tweaks" } },
            { "OptLblTasks", new[] { "Очистка и Тонкая настройка:", "Очищення та Тонке налаштування:", "Cleaning and Tweaks:" } },
            { "OptLblLog", new[] { "Журнал операций:", "Журнал операцій:", "Operation Log:" } },
            { "OptBtnRun", new[] { "🚀 Запустить Оптимизацию", "🚀 Запустити Оптимізацію", "🚀 Run Optimization" } },
            { "OptFreed", new[] { "Освобождено места:", "Звільнено місця:", "Space freed:" } },
            
            { "OptTask0", new[] { "Очистка пользовательского Temp", "Очищення Temp користувача", "Clean User Temp" } },
            { "OptTask1", new[] { "Очистка системного Temp", "Очищення системного Temp", "Clean System Temp" } },
            { "OptTask2", new[] { "Очистка папки Prefetch", "Очищення папки Prefetch", "Clean Prefetch folder" } },
            { "OptTask3", new[] { "Очистка кэша обновлений (SoftwareDistribution)", "Очищення кешу оновлень (SoftwareDistribution)", "Clean Windows Update cache" } },
            { "OptTask4", new[] { "Очистка Корзины", "Очищення Кошика", "Empty Recycle Bin" } },
            { "OptTask5", new[] { "Сброс кэша DNS (ipconfig /flushdns)", "Скидання кешу DNS (ipconfig /flushdns)", "Flush DNS cache" } },
            { "OptTask6", new[] { "Максимальное быстродействие (отключение анимаций)", "Максимальна швидкодія (відключення анімацій)", "Max Performance (disable animations)" } },
            { "OptTask7", new[] { "Отключить Защитник Windows (Defender)", "Відключити Захисник Windows (Defender)", "Disable Windows Defender" } },
            { "OptTask8", new[] { "Отключить ИИ (Copilot, Cortana, Bing)", "Вимкнути ШІ (Copilot, Cortana, Bing)", "Disable AI (Copilot, Cortana, Bing)" } },
            { "OptTask9", new[] { "Включить Защитник Windows (Восстановить)", "Увімкнути Захисник Windows (Відновити)", "Enable Windows Defender (Restore)" } },
            { "OptTask10", new[] { "Включить ИИ (Copilot, Cortana, Bing)", "Увімкнути ШІ (Copilot, Cortana, Bing)", "Enable AI (Copilot, Cortana, Bing)" } },
            { "OptTask11", new[] { "Восстановить визуальные эффекты (включить анимации)", "Відновити візуальні ефекти (увімкнути анімації)", "Restore Visual Effects (Enable animations)" } },

            // НАСТРОЙКИ
            { "SettingsTitle", new[] { "Настройки программы", "Налаштування програми", "Program Settings" } },
            { "VTApiKey", new[] { "API-Ключ VirusTotal (Для проверки файлов):", "API-Ключ VirusTotal (Для перевірки файлів):", "VirusTotal API Key (For file scanning):" } },
            { "ContextMenu", new[] { "Встроить в контекстное меню Проводника (Правая кнопка мыши)", "Вбудувати в контекстне меню Провідника (Права кнопка миші)", "Integrate into Explorer context menu (Right-click)" } },
            { "RunAtStartup", new[] { "Запускать вместе с Windows (в фоне)", "Запускати разом з Windows (у фоні)", "Run at Windows startup (background)" } },
            { "AboutHeader", new[] { "О программе:", "Про програму:", "About:" } },
            { "LangSelect", new[] { "Язык интерфейса:", "Мова інтерфейсу:", "Interface Language:" } },
            { "SavedMsg", new[] { "Настройки успешно сохранены!", "Налаштування успішно збережено!", "Settings successfully saved!" } },
            { "SavedTitle", new[] { "Сохранение", "Збереження", "Save" } },
            
            // СПРАВКА
            { "GuideTitle", new[] { "Справочное руководство", "Довідковий посібник", "Reference Guide" } },
            { "GuideMenu_Intro", new[] { "Введение", "Вступ", "Introduction" } },
            { "GuideMenu_AV", new[] { "Антивирус", "Антивірус", "AntiVirus" } },
            { "GuideMenu_TaskMgr", new[] { "Диспетчер задач", "Диспетчер завдань", "Task Manager" } },
            { "GuideMenu_Unlock", new[] { "Разблокировка", "Розблокування", "Unlocking" } },
            { "GuideMenu_Opt", new[] { "Оптимизация", "Оптимізація", "Optimization" } },
            
            { "GuideText_Intro", new[] { "Добро пожаловать в Antimalware System.\n\nЭта утилита предназначена для глубокого анализа системы, удаления вредоносного ПО и тонкой настройки Windows.\n\nВыберите раздел слева, чтобы узнать больше о функциях каждого модуля.", "Ласкаво просимо до Antimalware System.\n\nЦя утиліта призначена для глибокого аналізу системи, видалення шкідливого ПЗ і тонкого налаштування Windows.\n\nВиберіть розділ ліворуч, щоб дізнатися більше.", "Welcome to Antimalware System.\n\nThis utility is designed for deep system analysis, malware removal, and Windows tweaking.\n\nSelect a section on the left to learn more." } },
            { "GuideText_AV", new[] { "Антивирусный сканер\n\n• Сканирует файлы, папки и архивы (.zip), сверяя их с базой угроз.\n• Глубокая эвристика: распознает скрытые майнеры (stratum-протоколы), вредоносные скрипты, шифровальщики и подозрительные API-вызовы.\n• Умная система нейтрализации: замораживает угрозу в памяти и удаляет через низкоуровневые вызовы (Native API).\n• Карантин и Исключения: зараженные файлы надежно изолируются (.locked), а доверенные можно добавить в белый список.\n• Поддержка паузы сканирования и проверки файлов через VirusTotal API.", "Антивірусний сканер\n\n• Сканує файли, папки та архіви (.zip), звіряючи їх з базою.\n• Глибокий евристичний аналіз: розпізнає приховані майнери (stratum-протоколи), шкідливі скрипти та підозрілі API-виклики.\n• Розумна система нейтралізації: заморожує загрозу і видаляє через низькорівневі системні виклики (Native API).\n• Карантин та Винятки: заражені файли ізолюються (.locked), а довірені можна додати в білий список.\n• Підтримка паузи сканування та перевірки через VirusTotal.", "AntiVirus Scanner\n\n• Scans files, folders, and archives (.zip) using local database matching.\n• Deep heuristics: detects hidden miners (stratum protocols), malicious scripts, ransomware, and suspicious API calls.\n• Smart neutralization: suspends threats in memory and kills them via low-level system calls (Native API).\n• Quarantine & Exclusions: safely isolates infected files (.locked) and supports whitelisting.\n• Pause/Resume support and VirusTotal API integration." } },
            
            { "GuideText_TaskMgr", new[] { "Продвинутый Диспетчер Задач\nИнструмент для глубокого контроля над системой через Native API. Интеллектуально сохраняет фокус (выделение) при автообновлении!\n\nЦВЕТОВАЯ ИНДИКАЦИЯ ПРОЦЕССОВ:\n⚪ Белый: Доверенные системные процессы.\n🟢 Зеленый: Безопасные программы (с цифровой подписью).\n🟡 Желтый: Подозрительные (без подписи / запущены из Temp).\n🔴 Красный: ВРЕДОНОСНОЕ ПО!\n🔵 Синий: Наш антивирус.\n⚫ Серый: Нет полного доступа к пути.\n\nВКЛАДКИ И ФУНКЦИИ:\n• Процессы: Обход 'Access Denied', заморозка вирусов, снятие BSOD-защиты.\n• Сеть: Поиск скрытых подключений троянов (RAT).\n• Автозагрузка: Удаление скрытых подмен Winlogon.\n• Планировщик: Очистка зараженных системных задач.\n• Службы и Драйверы: Контроль над фоновыми сервисами ОС.\n* Доступен вызов нативного окна 'Свойства' для любого файла.", "Просунутий Диспетчер Завдань\nІнструмент для глибокого контролю над системою через Native API. Зберігає фокус при автооновленні!\n\nКОЛЬОРОВА ІНДИКАЦІЯ:\n⚪ Білий: Системні процеси.\n🟢 Зелений: Безпечні програми (з підписом).\n🟡 Жовтий: Підозрілі (без підпису / з Temp).\n🔴 Червоний: ШКІДЛИВЕ ПЗ!\n🔵 Синій: Наш антивірус.\n⚫ Сірий: Немає повного доступу до шляху.\n\nВКЛАДКИ ТА ФУНКЦІЇ:\n• Процеси: Обхід 'Access Denied', заморожування вірусів, зняття BSOD-захисту.\n• Мережа: Пошук прихованих підключень (RAT).\n• Автозавантаження: Пошук підмін Winlogon.\n• Планувальник: Очищення шкідливих завдань.\n• Служби та Драйвери: Контроль фонових сервісів ОС.\n* Доступний виклик вікна 'Властивості' для будь-якого файлу.", "Advanced Task Manager\nDeep system control tool via Native API. Retains selection during auto-refresh!\n\nCOLOR CODING:\n⚪ White: Trusted system processes.\n🟢 Green: Safe programs (signed).\n🟡 Yellow: Suspicious (unsigned / from Temp).\n🔴 Red: MALWARE!\n🔵 Blue: Our AntiVirus.\n⚫ Gray: Incomplete path access.\n\nTABS & FEATURES:\n• Processes: 'Access Denied' bypass, freeze viruses, strip BSOD-protection.\n• Network: Detect hidden trojan (RAT) connections.\n• Startup: Find hidden entries & Winlogon hijacks.\n• Tasks: Clean infected scheduled tasks.\n• Services & Drivers: Control background OS services.\n* Native Windows 'Properties' dialog is available for all files." } },
            
            { "GuideText_Unlock", new[] { "Разблокировка ограничений\n\nВирусы часто блокируют доступ к системным функциям, изменяя политики (Policies) в реестре.\nЭтот модуль сканирует реестр (HKCU и HKLM) на наличие таких блокировок (например, DisableTaskMgr) и безопасно их удаляет, возвращая контроль над ПК.", "Розблокування обмежень\n\nВіруси часто блокують доступ до системних функцій через реєстр.\nЦей модуль сканує реєстр на наявність блокувань і безпечно їх видаляє, повертаючи контроль.", "Unlocking Restrictions\n\nMalware often blocks access to system functions by modifying Policies.\nThis module scans the registry for such locks and safely removes them, restoring control." } },
            
            { "GuideText_Opt", new[] { "Оптимизация и Твики\n\n• Безопасная очистка системного и пользовательского Temp, Prefetch, а также кэша обновлений Windows.\n• Сброс кэша DNS для решения проблем с сетью.\n• Тонкая настройка: жесткая фиксация файла подкачки и отключение визуальных эффектов для максимальной производительности.", "Оптимізація та Твіки\n\n• Безпечне очищення Temp, Prefetch та кешу оновлень.\n• Скидання кешу DNS.\n• Тонке налаштування: фіксація файлу підкачки та відключення візуальних ефектів.", "Optimization and Tweaks\n\n• Safely cleans Temp, Prefetch, and Windows Update cache.\n• Flushes DNS cache.\n• System tweaks: hardcoding pagefile size and disabling visual effects for max performance." } }
        };

        /// <summary>
        /// Returns the current language's text for a key, for example the third entry of
        /// "AV_BtnPause" when CurrentLanguage casts to 2. The result is not cached, so a caller
        /// that stores the string keeps the old language until it asks again after LanguageChanged.
        /// Format placeholders are returned untouched. A null key makes the dictionary throw
        /// ArgumentNullException.
        /// </summary>
        public static string GetString(string key)
        {
            // A key that is found is looked up a second time through the indexer to fetch its
            // array. If CurrentLanguage casts to a number that is not a valid index into that
            // array, the array access throws IndexOutOfRangeException rather than falling through
            // to the placeholder below.
            if (translations.ContainsKey(key))
                return translations[key][(int)CurrentLanguage];
                
            // A missing key comes back wrapped in square brackets, so GetString("Foo") returns
            // "[Foo]". A misspelled or unregistered key then shows up visibly in the interface
            // instead of throwing or leaving a control empty. Calling string.Format on this
            // placeholder is harmless because it contains no format items.
            return $"[{key}]"; 
        }
    }
}
