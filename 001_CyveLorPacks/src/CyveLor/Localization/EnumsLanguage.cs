/*
 * Supplies Russian display captions for coded values: each public property is one
 * SerializableStringDictionary whose keys are identifier-style codes and whose values are the text
 * shown for them. Each table is filled by a collection initializer, which adds the pairs in the
 * listed order when an EnumsLanguage is created, so the defaults exist as soon as the object does.
 * No method here reads the tables, so lookups happen in whatever code reads these properties by
 * name. Tables share no state, and the public setters let any single table be replaced after
 * construction without touching the others.
 */
namespace CyveLor.Localization
{
    /// <summary>
    /// Extends Base.EnumsLanguageBase by adding one property per coded value set. The property name
    /// is the only handle a caller has on a table, so renaming a property changes the name that
    /// callers and any serialized form of this object refer to.
    /// </summary>
    public class EnumsLanguage :
        Base.EnumsLanguageBase
    {
        /// <summary>
        /// Call and intercom test states. Keys come in pairs such as ButtonInternalCall and
        /// InternalCall, whose captions differ in describing the call button's state rather than
        /// the call state itself, and "None" reads as no call. The Done and Result keys separate a
        /// test having run from its outcome, for the internal and the external side. The
        /// ButtonExternalCall caption ends with a space and the InternalCall caption holds a double
        /// space; both are part of the stored text and appear wherever it is printed or compared.
        /// </summary>
        public SerializableStringDictionary CyveLor_Packs_Data_Direct_PackV7VoiceAns_VoiceStateType { get; set; } = new()
        {
            {"None", "Нет вызова."},
            {"ButtonInternalCall", "Состояние кнопки внутренний «Вызов»"},
            {"InternalCall", "Состояние  «ВЫЗОВ ВНУТРЕННИЙ»"},
            {"ButtonExternalCall", "Состояние кнопки внешний «Вызов» "},
            {"ExternalCall", "Состояние «ВЫЗОВ ВНЕШНИЙ»"},
            {"DoneInternalGGSTest", "Тест внутренний ГГС выполнен"},
            {"ResultInternalGGSTest", "Результат теста внутреннего ГГС"},
            {"DoneExternalGGSTest", "Тест внешний ГГС выполнен"},
            {"ResultExternalGGSTest", "Результат теста внешнего ГГС"}
        };

        /// <summary>
        /// Key reader formats. Six formats have a plain key and a twin with the suffix Manual whose
        /// caption adds «(ручной ввод)», meaning manual entry; six keys, among them Unknown,
        /// Keyboard and Button, have no such twin, giving 18 entries. Keys are not always spelled
        /// the way the caption spells the same word, so a caller must pass the key exactly as
        /// listed, not a spelling taken from the caption.
        /// </summary>
        public SerializableStringDictionary CyveLor_Packs_Data_Direct_PackV7SecureAns_KeyFormatType { get; set; } = new()
        {
            {"Unknown", "Не распознан"},
            {"Dallas", "DALLAS"},
            {"EMMarine", "EM-Marine"},
            {"EMMarineManual", "EM-Marine (ручной ввод)"},
            {"MifireClassic", "Mifare Classic"},
            {"MifireClassicManual", "Mifare Classic (ручной ввод)"},
            {"Mifire1K", "Mifare 1K"},
            {"Mifire1KManual", "Mifare 1K (ручной ввод)"},
            {"Mifire4K", "Mifare 4K"},
            {"Mifire4KManual", "Mifare 4K (ручной ввод)"},
            {"MifireUltraLight", "Mifare UltraLight"},
            {"MifireUltraLightManual", "Mifare UltraLight (ручной ввод)"},
            {"HIDProx2", "HID ProxCard II"},
            {"HIDProx2Manual", "HID ProxCard II (ручной ввод)"},
            {"Keyboard", "Клавиатура"},
            {"RF433type1", "RF-433тип 1"},
            {"Wiegand", "Wiegand"},
            {"Button", "Кнопка (открывания)"}
        };

        /// <summary>
        /// Battery codes, each key carrying an "is" prefix that callers must include, as in
        /// isCharging. Captions mix capabilities, such as isCanBattary (battery supported) and
        /// isCanCharge (charge mode supported), with conditions such as isBroken (battery faulty or
        /// missing), isTestOnline (test running) and isDischarge (device on reserve power).
        /// </summary>
        public SerializableStringDictionary CyveLor_Packs_Data_Direct_PackV7BattaryServiceAns_BattaryStateType { get; set; } = new()
        {
            {"isNone", "Неизвестно"},
            {"isCanBattary", "Поддержка аккумулятора"},
            {"isCanCharge", "Поддержка режима заряда аккумулятора"},
            {"isBroken", "Неисправен или отсутствует аккумулятор"},
            {"isTestOk", "Тест аккумулятора успешно выполнен"},
            {"isTestOnline", "Выполняется тест аккумулятора"},
            {"isCharging", "Состояние зарядки"},
            {"isEmpty", "Отсутствует аккумулятор"},
            {"isDischarge", "Резервное питание устройства"}
        };

        /// <summary>
        /// Output states whose captions combine supply phase presence («Нет фазы» means no phase,
        /// «Норма» means normal) with whether the output is connected or disconnected; some entries
        /// also report the feedback signal. Manual is captioned as manual switch-on.
        /// </summary>
        public SerializableStringDictionary CyveLor_Packs_Data_Direct_PackV7OutputSmartAns_OutputStateType { get; set; } = new()
        {
            {"NoPhaseDisable", "Нет фазы. Отключено."},
            {"NormDisable", "Норма. Отключено."},
            {"NoPhaseDisableCallback", "Нет фазы. Отключено. Есть сигнал обратной связи"},
            {"Manual", "Ручное включение."},
            {"NoPhaseEnable", "Нет фазы. Подключено."},
            {"NoPhaseEnableNoCallback", "Подключено. Нет сигнала обратной связи"},
            {"NoPhaseEnableCallback", "Подключено. Нет сигнала обратной связи"},
            {"NormEnable", "Норма. Подключено."},
        };

        /// <summary>
        /// Line condition codes: KZ is captioned as a short circuit, Cut as a broken line, More10
        /// as a sudden change of 10 percent, Norm as normal, and Empty and Unknown as blank and
        /// unknown state.
        /// </summary>
        public SerializableStringDictionary CyveLor_Packs_Data_Direct_PackV7StubAns_StubStateType { get; set; } = new()
        {
            {"Empty", "пусто"},
            {"KZ", "короткое замыкание"},
            {"Norm", "норма"},
            {"Cut", "обрыв линии"},
            {"More10", "резкое изменение на 10%"},
            {"Unknown", "Неизвестное состояние"},
        };

        /// <summary>
        /// Kinds of loop sensor: several fire variants (smoke, combined, heat, manual, starter),
        /// guard variants including entry and blocking control, technological and programmable
        /// technological, alarm, water, and Input captioned as a dry contact. Empty and None are
        /// both captioned as an undetermined type.
        /// </summary>
        public SerializableStringDictionary CyveLor_Packs_Data_Direct_PackV7StubAns_StubTypeType { get; set; } = new()
        {
            {"Empty", "неизвесный"},
            {"None", "неопределен"},
            {"FireSmoke", "Пожарный дымовой"},
            {"FireCombi", "Пожарный комбинир"},
            {"Fire", "Пожарный тепловой"},
            {"Guard", "Охранный"},
            {"GuardBlock", "Охранный с контролем блокировки"},
            {"Techno", "Технологический"},
            {"GuardDoor", "Охранный входной"},
            {"Alert", "Тревожный"},
            {"ProgramTechno", "Программируемый технологический"},
            {"FireManual", "Пожарный ручной"},
            {"Water", "Водосигнальный"},
            {"FireStarter", "Пожарный пусковой"},
            {"Input", "Сухой контакт"}
        };

        /// <summary>
        /// Request outcomes. Done and Updated report success, NewFragment and FinishFragment mark a
        /// received data fragment and the final one, and the remaining keys name failures: bad
        /// request contents, an element pool over its limit, an element that already exists or is
        /// missing, memory, CRC and ModBUS errors, a missing or malformed response, and an
        /// unsupported system type.
        /// </summary>
        public SerializableStringDictionary CyveLor_Packs_Data_PackV7ASUD_AnserType { get; set; } = new()
        {
            {"Error", "Запрос выполнен с ошибкой"},
            {"Done", "Запрос выполнен успешно"},
            {"Updated", "Запрос успешно обновлен"},
            {"NewFragment", "Получен очередной фрагмент данных"},
            {"FinishFragment", "Получен последний фрагмент данных"},
            {"UnknownError", "Неопределенное состояние"},
            {"SystemError", "Неподдерживаемый тип системы"},
            {"PackParamError", "Некорректное содержимое пакета запроса"},
            {"ElementCountError", "Превышен лимит количества элементов в пуле"},
            {"ElementExist", "Элемент уже существет"},
            {"ElementNotFound", "Элемент не найден"},
            {"MemeryError", "Ошибка при работе с памятью"},
            {"NoResponse", "Нет пакета ответа"},
            {"ResponseParamEroro", "Некорректные данные ответа"},
            {"CRCError", "Ошибочное CRC данных"},
            {"ModBUSError", "Ошибка ModBUS"},
            {"NoData", "В устройтсве нет данных для текущего процесса"},
            {"NoCtrl", "В устройтсве нет данных для текущего процесса"}
        };
        /// <summary>
        /// Metering device model codes, laid out in three runs separated by blank lines. Keys use
        /// Latin letters and digits, while captions give the model names with Cyrillic letters and
        /// hyphens where the model is written that way, so the caption cannot be rebuilt from the
        /// key. TestEcho keeps its key as its caption.
        /// </summary>
        public SerializableStringDictionary CyveLor_Packs_Data_ASUD_CounterV7_SystemType { get; set; } = new()
        {
            {"TestEcho", "TestEcho"},
            {"VKT7", "ВКТ-7"},
            {"SPT941", "СПТ941"},
            {"SPT942v1", "СПТ942v1"},
            {"SPT942v2", "СПТ942v2"},
            {"SPT943", "СПТ943"},
            {"KM5v1", "КМ-5v1"},
            {"KM5v2", "КМ-5v2"},
            {"KM5v3", "КМ-5v3"},
            {"KM5v4", "КМ-5v4"},
            {"KM5v5", "КМ-5v5"},
            {"KM5v6", "КМ-5v6"},
            {"M230", "Меркурий-230"},
            {"PSCH3TA07", "ПСЧ 3 ТА.07"},
            {"CE301", "СЕ-301"},
            {"CE303", "CE-303"},
            {"CE6822", "ЦЭ-6822"},
            {"TEM104", "ТЭМ-104"},
            {"TEM106", "ТЭМ-106"},
            {"SPT961", "СПТ961"},
            {"MKTS", "МКТС"},
            {"VTE1v1", "ВТЭ-1v1"},
            {"VTE1v2", "ВТЭ-1v2"},
            {"VTE1v3", "ВТЭ-1v3"},
            {"Pulsar10", "Пульсар 10"},
            {"Pulsar16", "Пульсар 16"},
            {"Vzlet", "Взлет ТСРВ-010"},
            {"TMK2", "ТМК-Н2"},
            {"TMK12", "ТМК-Н12"},
            {"TMK13", "ТМК-H13"},
            {"TMK100", "ТМК-Н100"},
            {"TMK120", "ТМК-Н120"},
            {"TMK130", "ТМК-H130"},
            {"BI02", "БИ-02"},

            {"TV7", "ТВ-7"},
            {"ESCORT", "ЭСКО-РТ"},
            {"KARAT306", "КАРАТ306"},
            {"KARAT307", "КАРАТ307"},
            {"KARAT308", "КАРАТ308"},
            {"VIST", "ВИСТ"},
            {"M236", "Меркурий-236"},

            {"ModBUS", "МОДБАС"},
            {"ATS", "ATC"}
        };

        /// <summary>
        /// Six line and bus interfaces; each caption repeats its key, except MBus, which is shown
        /// with a hyphen as «M-Bus».
        /// </summary>
        public SerializableStringDictionary CyveLor_Packs_Data_ASUD_CounterV7_ProtocolType { get; set; } = new()
        {
            {"RS232", "RS232"},
            {"RS485", "RS485"},
            {"RS422", "RS422"},
            {"CAN", "CAN"},
            {"PLC", "PLC"},
            {"MBus", "M-Bus"}
        };
        /// <summary>
        /// Keys encode a bit count with the decimal point removed: b05 is 0.5, b1 is 1, b15 is 1.5
        /// and b2 is 2, as the captions show with «бит» (bit). Reading b15 as fifteen would be
        /// wrong; the first digit is the whole part and a second digit, when present, is the
        /// tenths.
        /// </summary>
        public SerializableStringDictionary CyveLor_Packs_Data_ASUD_CounterV7_PortBitType { get; set; } = new()
        {
            {"b05", "0.5 бит"},
            {"b1", "1 бит"},
            {"b15", "1.5 бит"},
            {"b2", "2 бит"},
        };

        /// <summary>
        /// Parity modes: None is captioned as no parity check, Ctrl as even-parity check, NoCtrl as
        /// odd-parity check, and Set1 and Set0 as the bit held at 1 or 0. The keys do not say even
        /// or odd, so only the captions tell the two checking modes apart.
        /// </summary>
        public SerializableStringDictionary CyveLor_Packs_Data_ASUD_CounterV7_PortBitParity { get; set; } = new()
        {
            {"None", "без контроля четности"},
            {"Ctrl", "контроль по четности"},
            {"NoCtrl", "контроль по нечетности"},
            {"Set1", "установлен в 1"},
            {"Set0", "установлен в 0"},
        };

        /// <summary>
        /// Bit counts 7, 8 and 9. The 7-bit key is b7v, with a trailing letter the other two keys
        /// lack, so a key cannot be built from the number alone as "b" plus digits.
        /// </summary>
        public SerializableStringDictionary CyveLor_Packs_Data_ASUD_CounterV7_PortBitCount { get; set; } = new()
        {
            {"b7v", "7 бит"},
            {"b8", "8 бит"},
            {"b9", "9 бит"},
        };

        /// <summary>
        /// Each key is the letter s followed by the rate, and the caption is that number with
        /// «б/с», bits per second; for example s9600 shows «9600 б/с». The 14 rates run from 300 to
        /// 128000.
        /// </summary>
        public SerializableStringDictionary CyveLor_Packs_Data_ASUD_CounterV7_PortSpeed { get; set; } = new()
        {
            {"s300", "300 б/с"},
            {"s600", "600 б/с"},
            {"s1200", "1200 б/с"},
            {"s1800", "1800 б/с"},
            {"s2400", "2400 б/с"},
            {"s4800", "4800 б/с"},
            {"s7200", "7200 б/с"},
            {"s9600", "9600 б/с"},
            {"s14400", "14400 б/с"},
            {"s19200", "19200 б/с"},
            {"s38400", "38400 б/с"},
            {"s57600", "57600 б/с"},
            {"s115200", "115200 б/с"},
            {"s128000", "128000 б/с"},
        };

        /// <summary>
        /// Archive periods: Current is captioned as operational values, then hourly, daily,
        /// monthly, yearly and Total as summary values. The yearly entry's key is spelled Yaer, and
        /// a lookup must use that exact spelling.
        /// </summary>
        public SerializableStringDictionary CyveLor_Packs_Data_ASUD_CounterV7_ArchType { get; set; } = new()
        {
            {"Current", "Оперативные"},
            {"Hour", "Часовой"},
            {"Day", "Суточный"},
            {"Month", "Месячный"},
            {"Yaer", "Годовой"},
            {"Total", "Итоговые"},
        };

        public SerializableStringDictionary CyveLor_Packs_Data_ASUD_VirtualValue_ValueNames { get; set; } = new()
        {
            {"test", "test - эхо"},
            {"t1", "t1 - температура по 1 трубопроводу"},
            {"t2", "t2 - температура по 2 трубопроводу"},
            {"t3", "t3 - температура по 3 трубопроводу"},
            {"t4", "t4 - температура по 4 трубопроводу"},
            {"tx", "tх – температура холодной воды"},
            {"tg", "tг – температура горячей воды"},
            {"ta", "ta – температура воздуха"},
            {"dt", "dt – разность температур воды"},
            {"tin", "tin – температура на подающем трубопроводе"},
            {"tout", "tout – температура на обратном трубопроводе"},
            {"tnorm", "tnorm – значение нормируемой температуры"},
            {"tstate", "tstate – состояние температурного датчика"},
            {"V1", "V(V1) – объем (объем по 1 схеме)"},
            {"V2", "V2 – объем по 2 трубопроводу"},
            {"V3", "V3 – объем по 3 трубопроводу"},
            {"V4", "V4 – объем по 4 трубопроводу"},
            {"V5", "V5 – объем по 5 трубопроводу"},
            {"Vi", "Vи – объем по импульснуму входу"},
            {"M1", "M(M1) – масса (масса по 1 схеме)"},
            {"M2", "M2 – масса по 2 трубопроводу"},
            {"M3", "M3 – масса по 3 трубопроводу"},
            {"M4", "M4 – масса по 4 трубопроводу"},
            {"Mg", "Mг – масса ГВС"},
            {"Md", "Md – разность масс"},
            {"P1", "P(P1) – давление (давление по 1 схеме)"},
            {"P2", "P2 – давление по 2 трубопроводу"},
            {"P3", "P3 – давление по 3 трубопроводу"},
            {"P4", "P4 – давление по 4 трубопроводу"},
            {"Px", "Pхв – давление в трубопроводе холодной воды"},
            {"Pa", "Pa – давление атмосферное"},
            {"Q1", "Q(Q1) – тепловая энергия (тепловая энергия по 1 трубопроводу)"},
            {"Q2", "Q2 – тепловая энергия по 2 трубопроводу"},
            {"Qg", "Qг – тепловая энергия ГВС"},
            {"Qov", "Qo – тепловая энергия полная"},
            {"Q12", "Q12 – тепловая энергия "},
            {"Ti", "Tи – время работы устройства"},
            {"T1", "T1 – время работы по 1 трубопроводу"},
            {"T2", "T2 – время работы по 2 трубопроводу"},
            {"T3", "T3 – время работы по 3 трубопроводу"},
            {"Shem", "СП – схема потребления"},
            {"NS", "НС – флаг/код нештатная ситуация"},
            {"VNR", "ВНР – время нормальной работы"},
            {"VOC", "ВОС – время отсутствия счета"},
            {"VVR", "ВВР – время внешнего питания"},
            {"VNRV", "ВНРВ – время внутреннего питания"},
            {"KTZ", "КТЗ – конфигурация трубопровода"},
            {"FTR", "ФРТ – формула расчета тепла"},
            {"DB", "БД – база данных"},
            {"PumpState", "СНАС - соснояни насосов"},
            {"ValveState", "СКЛП - состояние клапанов"},
            {"WorkMode", "РЖР - режим работы"},
            {"ExParam", "ДП – дополнительный параметр"},
            {"E1Summ", "E1 – суммарная активная прямая энергия"},
            {"E2Summ", "E2 – суммарная активная прямая энергия"},
            {"E3Summ", "E3 – суммарная активная прямая энергия"},
            {"E4Summ", "E4 – суммарная активная прямая энергия"},
            {"E5Summ", "E5 – суммарная активная прямая энергия"},
            {"E1", "E1 – активная прямая энергия по 1 тарифу"},
            {"E2", "E2 – активная прямая энергия по 1 тарифу"},
            {"E3", "E3 – активная прямая энергия по 1 тарифу"},
            {"E4", "E4 – активная прямая энергия по 1 тарифу"},
            {"E5", "E5 – активная прямая энергия по 1 тарифу"},
            {"R1Summ", "E1 – суммарная энергия по 1 тарифу"},
            {"R2Summ", "E2 – суммарная энергия по 2 тарифу"},
            {"R3Summ", "E3 – суммарная энергия по 3 тарифу"},
            {"R4Summ", "E4 – суммарная энергия по 4 тарифу"},
            {"R5Summ", "E5 – суммарная энергия по 5 тарифу"},
            {"R1", "R1 – активная реактивная энергия по 1 тарифу"},
            {"R2", "R2 – активная реактивная энергия по 2 тарифу"},
            {"R3", "R3 – активная реактивная энергия по 3 тарифу"},
            {"R4", "R4 – активная реактивная энергия по 4 тарифу"},
            {"R5", "R5 – активная реактивная энергия по 5 тарифу"},
            {"I1", "I(I1) – ток (ток по 1 каналу/входу)"},
            {"I2", "I2 – ток по 2 каналу/входу"},
            {"I3", "I3 – ток по 3 каналу/входу"},
            {"I4", "I4 – ток по 4 каналу/входу"},
            {"IState", "Состояние токового датчика"},
            {"Impulse", "Imp - количество импульсов"},
            {"Virtual", "Виртуальные счетные данные - float"}
        };

        /// <summary>
        /// Subscription replies: Del, Done, DoneInf and DoneExt report removal, setup, setup with
        /// unlimited lifetime and extension; Info carries subscription details. The Error keys
        /// cover no free slot, bad parameters, an unknown direction and missing rights when the
        /// initiator does not match, and DevOffline is captioned as the device being absent.
        /// </summary>
        public SerializableStringDictionary CyveLor_Packs_Data_Callback_CallbackOptions_RetType { get; set; } = new()
        {
            {"Del", "подписка успешно удалена"},
            {"Done", "подписка успешно установлена"},
            {"DoneInf", "подписка успешно установлена с бесконечным сроком жизни"},
            {"DoneExt", "подписка успешно продлена"},
            {"Info", "информация о подписке"},
            {"ErrorCount", "нет места для установки подписки"},
            {"ErrorParam", "ошибка параметров подписки"},
            {"ErrorConnect", "неизвестное направление для подписки"},
            {"ErrorRight", "отсутствуют права на изменение параметров подписки (не совпадает ИНИЦИАТОР)"},
            {"DevOffline", "устройтсво отсутсвует"}
        };

        /// <summary>
        /// Device condition codes: None is no special state, followed by a duplicate or faults on
        /// the CAN bus, search and fire modes, reserve power, battery and ГГС faults, concierge
        /// mode, shadow devices found, a device type mismatch, an unsupported subscription, and
        /// Disconnected, captioned as not connected.
        /// </summary>
        public SerializableStringDictionary CyveLor_Models_VirtualDeviceV7_StateFlagsType { get; set; } = new()
        {
            {"None", "Нет особых состояний"},
            {"DubleCAN", "Обнаружен дубль на шине CAN"},
            {"SearchMode", "Режим поиск активен"},
            {"FireMode", "Режим ПОЖАР"},
            {"ReservPower", "Резервное питание устройства"},
            {"BattaryError", "Неисправна батарея питания"},
            {"GGSError", "Неисправен ГГС"},
            {"ConsiergeMode", "Включен режим 'Консьерж'"},
            {"BadCAN", "Обнаружены проблемы в работе CAN"},
            {"HasShadow", "Обнаружены теневые устройства"},
            {"TypeError", "Не совпадает тип устройств."},
            {"CallbackError", "Не поддерживается одна из подписок."},
            {"Disconnected", "Не на связи."},
        };

        /// <summary>
        /// Sub-device classes, captioned with short model designations in Cyrillic. Several keys
        /// are placeholders whose captions read «ТИП» with the number, as Type20 shows «ТИП 20»,
        /// and None is captioned as undefined. Key and caption can differ entirely: Dev shows «ТМ
        /// концентратора», so the caption cannot be derived from the key.
        /// </summary>
        public SerializableStringDictionary CyveLor_Models_VirtualDeviceV7_SubDevClassType { get; set; } = new()
        {
            {"Dev", "ТМ концентратора"},
            {"SubDev", "ТМ адаптеров CAN"},
            {"USBVoice", "USB-Voice Converter"},
            {"VTerm", "Видео-информационная панель"},
            {"PU", "ПУ"},
            {"DPU", "ЭПУ"},
            {"WiFiExv", "WiFi удлинитель"},
            {"ASK16", "АСК16"},
            {"ATU2", "АТУ8x2"},
            {"APU1", "АПУ1"},
            {"API1", "АПИ1"},
            {"PKD2sec", "ПКД2х2 sec"},
            {"PKD16sec", "ПКД2х16 sec"},
            {"PUAP", "ПУАП"},
            {"ARV", "АРВ8x6"},
            {"ALI", "АЛИ"},
            {"ATS", "АТС4х4"},
            {"AMB1", "АМБ1"},
            {"AZO1", "АЗО1"},
            {"APU2", "АПУ2"},
            {"Type20", "ТИП 20"},
            {"Type21", "ТИП 21"},
            {"AHL", "АШЛ6х6"},
            {"Type23", "ТИП 23"},
            {"Type24", "ТИП 24"},
            {"ID", "ПКД1х2"},
            {"PKD2", "ПКД2х2"},
            {"PKD16", "ПКД2х16"},
            {"CANBrige", "РШК"},
            {"ARI", "АРИ8x6"},
            {"PLC1", "ПЛС1"},
            {"RIP", "РИП"},
            {"None", "Не опеределен"},
        };

        /// <summary>
        /// Main device classes. Most captions start with «ЛБ» followed by a model or version, for
        /// example LBv6Pro shows «ЛБ v6 Pro»; SubDevice is captioned as CAN adapters, Reserv1 as
        /// reserve, and ITv5, ITv6 and ITv7 carry «ИТ» with their version.
        /// </summary>
        public SerializableStringDictionary CyveLor_Models_VirtualDeviceV7_DevClassType { get; set; } = new()
        {
            {"None", "Не определен"},
            {"LBv30", "ЛБ Обь-3.0"},
            {"LBv31", "ЛБ Обь-3.1"},
            {"LBv4", "ЛБ Обь-4.X"},
            {"LBv5", "ЛБ Обь-5.X"},
            {"Energia", "ЛБ Энергия"},
            {"KDK", "ЛБ КДК"},
            {"OTIS", "ЛБ ОТИС"},
            {"SHULK", "ЛБ ШУЛК"},
            {"UKL", "ЛБ УКЛ"},
            {"RSUL", "ЛБ РСУЛ"},
            {"LBv6", "ЛБ v6.X"},
            {"LBv6Pro", "ЛБ v6 Pro"},
            {"SubDevice", "CAN-адаптеры"},
            {"LBv7", "ЛБ v7"},
            {"Reserv1", "Резерв"},
            {"ITv5", "ИТ v5"},
            {"BRP", "БРП"},
            {"ITv6", "ИТ v6"},
            {"ITv7", "ИТ v7"},
        };

        /// <summary>
        /// Reasons a device restarted, from None and COLDBOOT (power-on) through watchdog, UART
        /// interrupt, RAM and ROM check, queue length and overflow, stack overflow, memory-chip,
        /// processor fault, low-power exit and settings-reset causes to RSTADR, captioned as a
        /// change of device address. Keys mix upper and lower case, as rstswd beside REMOTE, so
        /// they must be passed exactly as written. REMOTE is captioned as a restart requested by
        /// the dispatcher.
        /// </summary>
        public SerializableStringDictionary CyveLor_Models_VirtualDeviceV7_RestartCodeType { get; set; } = new()
        {
            {"None", "Нет кода рестарта"},
            {"COLDBOOT", "Рестарт по включению питания"},
            {"DOGBOOT", "Рестарт с нулевого адреса по собаке"},
            {"BADTiRi", "ошибки в битах ti, ri (неожиданное IRQ UART)"},
            {"BADUnRx", "ошибки в битах ri, ren (неожиданное IRQ Rx UART)"},
            {"BADUnTx", "ошибка, передачу не просили (неожиданное IRQ T1 передатчика)"},
            {"EXITTO", "Выход из режима ТО"},
            {"BACKSTOP", "не работает фоновая программа"},
            {"BADRAM", "Ошибка проверки ОЗУ 8052"},
            {"BackTim0", "Не работают прерывания от Timer0"},
            {"BADWDT", "Не работает Hardware WDT"},
            {"BADPWR", "Не соответствует состояние PWCE - pwrtrg"},
            {"BADTQMIN", "Ошибка длины пакета в очереди - слишком короткий"},
            {"BADTQMAX", "Ошибка длины пакета в очереди - слишком длинный"},
            {"TXERR", "Ошибка E0 последовательности в очереди на передачу"},
            {"TXOVER", "Переполнение очереди на передачу в LCB"},
            {"RXOVER", "Переполнение очереди на прием от LCB"},
            {"SPOVER", "Переполнение стека"},
            {"BADROM", "Ошибка проверки контр. суммы ПЗУ 8052"},
            {"BUTBOOT", "Рестарт по кнопке включения лифта"},
            {"rstswd", "рестарт при обнаружении Switch Default"},
            {"rstswe", "рестарт при восстановлении настроек"},
            {"rstswp", "рестарт при сбросе в Default Page"},
            {"RXWizSTOP", "фиктивный рестарт по отсутствию данных на прием WIZNET"},
            {"BADHRDAT25", "ошибка памяти AT25"},
            {"BADHRDWIZ", "[15h] ошибка WIZNET"},
            {"REMOTE", "Рестарт по запросу от диспетчера"},
            {"AT25BOOT", "Рестарт по пропаданию, появлению AT25"},
            {"IAPBOOT", "Рестарт по смене страницы"},
            {"READPRT", "Рестарт по установке бита защиты от чтения"},
            {"READPRTERR", "Рестарт по ошибке установки бита защиты"},
            {"HardFault", "рестарт по аппаратной проблеме"},
            {"MemManage", "рестарт по проблеме выделения памяти"},
            {"BusFault", "рестарт по проблеме шины памяти"},
            {"UsageFault", "рестарт по UsageFault"},
            {"RSTLPWR", "рестарт по выходу из StandBy, STOP"},
            {"RSTWWDG", "рестарт по внутренней собаке WINDOW"},
            {"RSTIWDG", "рестарт по внутренней собаке INDEPENDED"},
            {"MDMFault", "cnt_dtp > 13 на передачу paket.c"},
            {"TXFault", "данные на передачу >0x3F paket.c"},
            {"RSTUART", "рестарт по \"зависанию\" в прерывании UART"},
            {"RSTSEL0", "рестарт по попытке постановки выделенного опроса запроса 0 - Кто ты?"},
            {"RSTSELF", "рестарт по попытке постановки выделенного опроса запроса 15 - Дай NVRAM"},
            {"RSTLOWBAT", "рестарт по глубокому разряду аккумулятора (защита от разрушения AT25DF)"},
            {"AT25FAULT", "рестарт по обнаружению некорректного поведения AT25DF (различное чтение IDOTP, Manuf)"},
            {"RSTADR", "рестарт по смене адреса устройства"},
        };

        /// <summary>
        /// Lift control equipment, captioned mostly by maker or model name, with some other
        /// entries: te6Load is a loader, te6Rele a relay lift, teEscal an escalator and teEmul an
        /// emulator. Most keys start with te6 and some with te only, so the prefix cannot be
        /// assumed; te133, te134 and te135 are captioned with their numbers. The key teУЭЛ2 mixes
        /// Latin and Cyrillic letters and matches only when written with those same letters.
        /// </summary>
        public SerializableStringDictionary CyveLor_Models_DeviceV7_LBClassType { get; set; } = new()
        {
            { "te6Load", "Загрузчик" },
            { "te6Mog", "Могилевлифтмаш (УУЛ)" },
            { "te6MEL", "МЭЛ (СУЛ1)" },
            { "te6MPPL", "МППЛ (НПО «Вектор»)" },
            { "te6Otis", "ОТИС" },
            { "te6S17", "ШУЛК17" },
            { "te6S32", "ШУЛК32" },
            { "te6UCL", "УКЛ/УЛ" },
            { "te6Rele", "Релейный лифт" },
            { "te6Sodi", "SODIMAS" },
            { "te6LGDI", "LG DI" },
            { "te6LGDSS", "LG DSS" },
            { "teEscal", "эскалатор" },
            { "te6AXEL", "AXEL" },
            { "te6ELEX", "ELEX" },
            { "te6SPUL", "СПУЛ" },
            { "te6THYSSEN", "THYSSEN" },
            { "te6OLIMP", "ОЛИМП" },
            { "te6Doppler", "Doppler" },
            { "te6THYSSEN3", "THYSSEN (LS3)" },
            { "te6EXPRESS", "EXPRESS" },
            { "te6BLT", "BLT" },
            { "te6THYS_50", "THYSSEN (TAC50)" },
            { "te6LISA", "LISA (KLEEMANN)" },
            { "te6Schind", "Schindler" },
            { "te6PLK", "PLK (программируемые логические контроллеры)" },
            { "te6UELR", "УЭЛР" },
            { "te6THYSMCI", "THYSSEN (MCI)" },
            { "te6ORONA", "ORONA" },
            { "te6ARKEL", "ARKEL" },
            { "te6BG15", "BG15" },
            { "te6MPPL2", "МППЛ (НПО «Вектор») версия 2" },
            { "te6VEGA", "VEGA" },
            { "te6SodQI", "Sodimas QI" },
            { "te6TR", "ТР" },
            { "te6DMG", "DMG" },
            { "te6MIK_EL", "MIK_EL" },
            { "te6KONE", "KONE" },
            { "te6S9", "S9" },
            { "te6HYUNDAI", "HYUNDAI" },
            { "te6NICE", "NICE" },
            { "te6VASSLER", "VASSLER" },
            { "te6FST2", "FST2" },
            { "te6CANNY", "CANNY" },
            { "te6SILVER", "SILVER" },
            { "te6Invalid", "ИНВАЛИДНЫЙ" },
            { "te6BETACTRL", "BETACONTROL" },
            { "te6StaGeHEL", "StaGeHELLAS" },
            { "te6SK6000", "ШК6000" },
            { "te6TKL", "ТКЛ" },
            { "te6SUL2010", "СУЛ2010" },
            { "te6Union", "Союз" },
            { "te6SH_R", "ШЛ-Р" },
            { "te6FT9X0", "FT9X0" },
            { "te6LLC", "LLC" },
            { "te6KOLLMORGEN", "KOLLMORGEN" },
            { "te6SECURLIFT", "SECURLIFT" },
            { "te6IMEM", "IMEM" },
            { "te6WIPO", "WIPO" },
            { "te6VESTNER", "KLST (VESTNER)" },
            { "te6CARLOS_SILVA", "CARLOS SILVA" },
            { "te6KOYO", "KOYO" },
            { "te6BL6", "BL6" },
            { "te6WEBER", "WEBER" },
            { "te6iAStar", "iAStar" },
            { "te6GTE", "GTE" },
            { "te6AUTINOR", "AUTINOR" },
            { "te6THYSCMC", "THYSCMC" },
            { "te6DAESUNG", "DAESUNG" },
            { "te6AS380", "AS380" },
            { "te6ECL1", "ECL1" },
            { "te6ECLIPSE", "ECLIPSE" },
            { "te6SKG", "SKG" },
            { "te6ML65X", "ML65X" },
            { "te6ML60X", "ML60X" },
            { "te6PDAHL", "PDAHL" },
            { "te6ULGM", "УЛЖМ" },
            { "te6ISLv4", "ISLv4" },
            { "te6ML50", "ML50" },
            { "teViaSerie", "ViaSerie" },
            { "te6MASHIBA", "MASHIBA" },
            { "te6HYUN_CAN", "HYUNDAI_CAN" },
            { "te6BST", "BST (B08 China)" },
            { "te6KST", "KST (NewLift Germany)" },
            { "te6MITSUBI", "MITSUBISHI" },
            { "te6ASUD", "АСУД Концентратор" },
            { "te6Hidral", "Hidral" },
            { "te6Smart", "Smart controller" },
            { "te6EASY", "EASY TRONIC" },
            { "te6GILAN", "GILAN" },
            { "te6INVT", "INVT" },
            { "te6SUMEL", "SUMEL" },
            { "te6GMV", "GMV" },
            { "te6MLK", "МЛК" },
            { "te6TRAVIS", "TRAVIS" },
            { "te6UKL40R", "УКЛ-40Р (Распределенная станция МПУ-2)" },
            { "te6DIGILIFT", "DIGILIFT (Gruppomillepiani)" },
            { "teKoneEsc", "KONE_ESC(EMB - 501)" },
            { "teKrona", "KRONA" },
            { "teElmi", "ELMI" },
            { "tehdOne", "HD ONE(Hedefsan)" },
            { "teSodimasQiTouch", "SODIMAS QI TOUCH(CAN)" },
            { "teMashibaMs68", "MASHIBA MS68" },
            { "teBp306", "BP306" },
            { "te6Np1", "NP1(HISSTEMA)" },
            { "teHidraCrono", "HIDRA CRONO(Carlos Silva)" },
            { "teMc3000", "MC3000" },
            { "teMlc01", "MLC01" },
            { "teThyssenGec", "THYSSEN GEC" },
            { "teKType", "K-TYPE(Mitsubishi ЭСК)" },
            { "teGPS", "GPS(Mitsubishi)" },
            { "teBR100", "BR100 (MOVILIFT)" },
            { "teMODEUN", "MODEUN" },
            { "teGUANGRI", "GUANGRI" },
            { "teKONEKCE", "KONE KCE" },
            { "teIFE", "IFE" },
            { "teEAGLE", "EAGLE (IGV)" },
            { "teRODOS", "RODOS (UKR)" },
            { "teSISTEL", "SISTEL" },
            { "teCIBES", "CIBES A5" },
            { "teMPK411", "MPK411" },
            { "teHPMONT", "HPMONT" },
            { "teTHYSSEN_MHC2", "THYSSEN MHC2" },
            { "teORONA_ARCA3", "ORONA ARCA3" },
            { "teAYBEY_MAESTRO", "AYBEY MAESTRO" },
            { "teTOSHIBA", "TOSHIBA" },
            { "teУЭЛ2", "УЭЛ2" },
            { "teKONE_ELINK", "KONE ELINK" },
            { "teEmul", "ЭМУЛЯТОР" },
            { "teKONEL", "KONEL" },
            { "teTHYH300", "THY H300" },
            { "teREKOBA", "REKOBA" },
            { "te133", "133" },
            { "te134", "134" },
            { "te135", "135" },
        };

        /// <summary>
        /// Kinds of data channel: SerialSensor is captioned as a metering device, Output as remote
        /// control and OutputSmart as remote control with feedback. Input with TrigInput, and Stub
        /// with StubTrig, each pair a plain entry with a triggered one. UnknownState is captioned
        /// as an unknown type.
        /// </summary>
        public SerializableStringDictionary CyveLor_Models_ChannelsV7_ChannelType { get; set; } = new()
        {
            {"DeviceState", "Состояние устройства"},
            {"SubDeviceState", "Состояние подустройства"},
            {"SerialSensor", "Прибор учета"},
            {"Input", "Дискретный вход"},
            {"TrigInput", "Триггерный дискретный вход"},
            {"Output", "Телеуправление"},
            {"OutputSmart", "Телеуправление с обратной связью"},
            {"LogicRule", "Логическое правило"},
            {"Voice", "ГГС"},
            {"Secure", "Считыватель ключей"},
            {"AutoSchedule", "Автоматическое расписание"},
            {"Schedule", "Пользовательское расписание"},
            {"VideoCamera", "Камера наблюдения"},
            {"Lift", "Данные лифта"},
            {"KeyState", "Состояние ключа"},
            {"Analog", "Аналоговые данные"},
            {"Stub", "Шлейфовый датчик"},
            {"StubTrig", "Триггерный шлейфовый датчик"},
            {"VideoCall", "Видео вызов"},
            {"ModBUS", "ModBUS данные"},
            {"Battary", "Состояние батареи"},
            {"GroupSensorsState", "Отображение групп ЭУ"},
            {"UnknownState", "Не известный тип"},
        };

        /// <summary>
        /// Lift unit state codes: ГГС test done and its result, three reserve keys whose names end
        /// in 04, 08 and 10, a dispatcher call, ГГС on or off, and ППП link mode. The reserve keys
        /// share the caption «Резерв», so the captions alone do not tell them apart.
        /// </summary>
        public SerializableStringDictionary CyveLor_Packs_Data_Lift_Messages_MsgUnitState_LBStateType { get; set; } = new()
        { 
            {"None", "Неизвестно"},
            {"isGGSTestDone", "Тест ГГС ЛБ выполнен"},
            {"isGGSTestOK", "Результат теста ГГС ЛБ"},
            {"Reserv04", "Резерв"},
            {"Reserv08", "Резерв"},
            {"Reserv10", "Резерв"},
            {"isDispCall", "Вызов диспетчера"},
            {"GSSEnabled", "Состояние ГГС вкл/выкл"},
            {"isPPPMode", "ЛБ работает в режиме связи ППП"}
        };

        /// <summary>
        /// Door states: unknown, opening, fully open, closing, fully closed, CloseWeak as not fully
        /// closed, OpenPhoto as fully open with the photo barrier, blocked, and Empty as no doors
        /// present.
        /// </summary>
        public SerializableStringDictionary CyveLor_Packs_Data_Lift_Messages_MsgGlobalLiftState_DoorStateType { get; set; } = new()
        {
            {"Unknown", "Состояние дверей не определено"},
            {"Opening", "Двери открываются"},
            {"Open", "Двери полностью открыты"},
            {"Closing", "Двери закрываются"},
            {"Close", "Двери полностью закрыты"},
            {"CloseWeak", "Двери недозакрыты"},
            {"OpenPhoto", "Двери полностью открыты фотобарьер"},
            {"Blocked", "Двери заблокированы"},
            {"Empty", "Двери отсутсвуют"}
        };

        /// <summary>
        /// Cabin movement (Move, Up, Down, Stay) and escalator states. Escalator keys join Esco, an
        /// optional Eco (energy saving) or Ird (captioned as reverse), and one of Stay, UpRight or
        /// DownLeft, captioned as stopped, moving up or moving down; for example EscoEcoUpRight
        /// reads as escalator moving up in energy saving. The Move caption starts with a space.
        /// </summary>
        public SerializableStringDictionary CyveLor_Packs_Data_Lift_Messages_MsgGlobalLiftState_MoveStateType { get; set; } = new()
        {
            {"Unknown", "Состояние движения не определено"},
            {"Move", " Кабина движется"},
            {"Up", "Кабина движется вверх"},
            {"Down", "Кабина движется вниз"},
            {"Stay", "Кабина стоит"},
            {"EscoStay", "Эскалатор стоит"},
            {"EscoUpRight", "Эскалатор движется вверх"},
            {"EscoDownLeft", "Эскалатор движется вниз"},
            {"EscoEcoStay", "Эскалатор стоит в энергосбережении"},
            {"EscoEcoUpRight", "Эскалатор движется вверх в энергосбережении"},
            {"EscoEcoDownLeft", "Эскалатор движется вниз в энергосбережении"},
            {"EscoIrdStay", "Эскалатор стоит в реверсии"},
            {"EscoIrdUpRight", "Эскалатор движется вверх в реверсии"},
            {"EscoIrdDownLeft", "Эскалатор движется вниз в реверсии"},
        };

        /// <summary>
        /// Five test points, Test1 to Test5, captioned as the start of ЦБ, after the safety
        /// devices, after ДК, after ДШ and the end of ЦБ, so a higher number is a later point along
        /// that chain.
        /// </summary>
        public SerializableStringDictionary CyveLor_Packs_Data_Lift_Messages_MsgGlobalLiftState_TestStateType { get; set; } = new()
        {
            {"Test1", "Начало ЦБ"},
            {"Test2", "После Аппаратов безопасности"},
            {"Test3", "После ДК"},
            {"Test4", "После ДШ"},
            {"Test5", "Конец ЦБ"}
        };

        /// <summary>
        /// Four overall states: Norm is normal, NoStationInfo is no information about the lift,
        /// StationOnline is a link to the control station present, and OutOfService is not working.
        /// </summary>
        public SerializableStringDictionary CyveLor_Packs_Data_Lift_Messages_MsgGlobalLiftState_LiftStateType { get; set; } = new()
        {
            {"Norm", "Нормальное состояние"},
            {"NoStationInfo", "Нет информации о лифте"},
            {"StationOnline", "Наличие связи со станцией управления"},
            {"OutOfService", "Не работает"}
        };

        /// <summary>
        /// Operating modes, from Norm through loading, inspection, machine-room control, morning
        /// and evening, attendant, remote shut-off, accident, seismic, hospital, emergency stop,
        /// evacuation, VIP, independent and parking modes to BtnSTOP (escalator stopped by STOP)
        /// and SleepMode. Fire, Fire1 and Fire2 are separate keys: Fire is fire danger with ППП,
        /// Fire1 the fire alarm mode and Fire2 the ППП mode. Prl and Prc are captioned as priority
        /// of calls and of orders.
        /// </summary>
        public SerializableStringDictionary CyveLor_Packs_Data_Lift_Messages_MsgGlobalLiftState_LiftWorkType { get; set; } = new()
        {
            {"Norm", "Нормальный режим"},
            {"Load", "Погрузка"},
            {"Fire", "Пожарная опасность, ППП"},
            {"Revision", "Ревизия"},
            {"MPControl", "Управление из МП"},
            {"MP1", "МП1"},
            {"InputParam", "Ввод параметров"},
            {"MP2", "МП2"},
            {"CorrectRide", "Корректировочный рейс"},
            {"Moning", "Утренний режим"},
            {"Evening", "Вечерний режим"},
            {"Conductor", "С проводником"},
            {"RemoteOff", "Дистанционное отключение"},
            {"Crash", "Режим авария"},
            {"Seismic", "Сейсмическая опасность"},
            {"Hospital", "Больничный режим"},
            {"EmergencyStop", "Аварийная остановка"},
            {"OutOfService", "Режим Out Of Sevice"},
            {"Fire1", "Режим пожарной тревоги"},
            {"Fire2", "Режим ППП"},
            {"Evacuation", "Режим эвакуации"},
            {"Vip", "Режим VIP"},
            {"Independed", "Независимый режим работы"},
            {"Parking", "Режим парковки"},
            {"Prl", "Режим приоритет вызовов"},
            {"Prc", "Режим приоритет приказов"},
            {"BtnSTOP", "Эскалатор остановлен по STOP"},
            {"SleepMode", "Режим SLEEP"},
        };

        /// <summary>
        /// Conditions of a classic lift: service key and restart, door, STOP button and safety
        /// chain problems, a dispatcher call, unauthorized cabin movement, drive faults, shaft or
        /// machine-room intrusion, four USER states, power source, fire and battery. CallCabinMP is
        /// captioned as a refinement of the dispatcher call in which 0 stands for the cabin and 1
        /// for МП.
        /// </summary>
        public SerializableStringDictionary CyveLor_Packs_Data_Lift_Messages_MsgClassicLiftState_LiftClassicType { get; set; } = new()
        {
            {"None", "Нет состояний"},
            {"ServiceKey", "Вставлен сервисный ключ(Режим ТО)"},
            {"isResart", "Был рестарт блока"},
            {"MultiReverse", "Многократный реверс дверей"},
            {"MPAlert", "Проникновение в МП"},
            {"NoPowerCU", "Отсутствует напряжение в ЦУ"},
            {"Stop", "Зажата кнопка стоп в кабине"},
            {"DoorOpen", "Не закрыта дверь кабины"},
            {"BrokeCB", "Разрыв цепи безопасности"},
            {"ErrorSensorUB", "Не сработал датчик УБ"},
            {"CircuitCB", "КЗ цепи безопасности"},
            {"Call", "Вызов диспетчера"},
            {"ErrorCabinMove", "Несанкционированное движение кабины"},
            {"ErrorMainDrive", "Авария главного привода по УКСЛ"},
            {"ErrorDoorDrive", "Авария привода дверей"},
            {"MineBroke", "Проникновение в шахту"},
            {"ErrorUB", "Неисправность УБ"},
            {"BlockLift", "Аварийная блокировка лифта"},
            {"MPOpen", "Открыто МП"},
            {"ErrorCabinPos", "Кабина стоит между этажами"},
            {"ErrorSensorDK", "Не сработал датчик ДК"},
            {"NoStation", "Нет связи со станцией управления"},
            {"MineDriveActive", "Главный привод включен"},
            {"UserBit", "Бит пользователя"},
            {"StarterActive", "Перемычка пускателя"},
            {"BlockRDbyRKD", "Блокировка РД без РКД"},
            {"CallCabinMP", "Уточнение вызова диспетчера: 0-кабина/1-МП"},
            {"ErrorGGS", "Неисправность тракта ГГС кабины лифта"},
            {"USER1", "Состояние USER1"},
            {"USER2", "Состояние USER2"},
            {"USER3", "Состояние USER3"},
            {"USER4", "Состояние USER4"},
            {"PowerLBReserv", "Резервное питание ЛБ"},
            {"PowerLB220", "Переменное напряжение в ЦБ"},
            {"Fire", "Пожарная опасность"},
            {"BattaryError", "Неисправна батарея питания"}
        };

        /// <summary>
        /// Relay lift check points. Most captions give the point's short label, a dash and a
        /// description, for example PriorToCabinStopButton shows «СТОП1 – до кнопки СТОП», before
        /// the STOP button. Later entries cover motion direction, cabin load thresholds of 15 kg,
        /// 90% and 110%, a control-station fault and the door-zone sensor; DoorState's caption
        /// fixes 0 as closed and 1 as open.
        /// </summary>
        public SerializableStringDictionary CyveLor_Packs_Data_Lift_Messages_MsgRelayLiftState_LiftControllPoints { get; set; } = new()
        {
            {"None", "Нет состояний"},
            {"LiftPowered", "ВП – напряжение в цепи управления"},
            {"PriorToCabinStopButton", "СТОП1 – до кнопки СТОП"},
            {"AfterCabinStopButton", "СТОП2 – после кнопки СТОП"},
            {"PriorToCabinDoorCheckpoint", "ДК1 – до контакта дверей кабины"},
            {"AfterLiftCabinDoorCheckpoint", "ДК2 – после контакта дверей кабины"},
            {"SafetyChainEnd", "РКД – реле контроля дверей (конец цепи безопасности)"},
            {"DoorOpenRelay", "РОД – реле привода дверей на открытие"},
            {"DoorCloseRelay", "РЗД – реле привода дверей на закрытие"},
            {"MovementRelay", "РД – реле движения"},
            {"AutomaticElevatorLock", "АБЛ – автоматическая блокировка УПЛ/УЛЖ (бит пользователя)"},
            {"MachineRoomDoorSensor", "МП – датчик проникновения в машинное помещение"},
            {"CabinOrMachineRoomCallButton", "ВЫЗОВ – кнопка ВЫЗОВ в лифте и МП."},
            {"OverspeedGgovernorSensorImpulses", "УКСЛ – наличие импульсов от УКСЛ"},
            {"VoiceInformaтtConnected", "РИН – обнаружен Речевой Информатор"},
            {"LiftPowerOnButton", "Кнопка включения лифта"},
            {"MachineRoomCALLButton", "Вызов диспетчера из МП"},
            {"User1Input", "USER1 – вход пользователя 1"},
            {"User2Input", "USER2 – вход пользователя 2"},
            {"User3Input", "USER3 – вход пользователя 3"},
            {"User4Input", "USER4 – вход пользователя 4"},
            {"Reserv1", "Резерв1"},
            {"Reserv2", "Резерв2"},
            {"MainsPower220V", "220В – наличие сетевого питания"},
            {"Out1OutputState", "OUT1 – состояние токового выхода 1"},
            {"DoorState", "Состояние дверей 0- закрыты, 1- открыты"},
            {"UpwardMotionAttribute", "Признак движения вверх"},
            {"DownwardMotionAttribute", "Признак движения вниз"},
            {"cabinIsLoadedBy15Kg", "Есть 15кг в кабине"},
            {"cabinIsLoadedAt90Percent", "Есть 90% загрузки кабины"},
            {"cabinIsLoadedAt110Percent", "Есть 110% загрузки кабины"},
            {"PresenceOfAccidentAtControlStation", "Наличие аварии на станции управления"},
            {"DoorZoneSensor", "Датчик точной остановки"},
        };

        /// <summary>
        /// Output states of the relay lift: lift power supply, OUT1, four USEROUT outputs, CAN
        /// POWER and OUT4, plus None for no states.
        /// </summary>
        public SerializableStringDictionary CyveLor_Packs_Data_Lift_Messages_MsgRelayLiftState_LiftOutputState { get; set; } = new()
        {
            {"None", "Нет состояний"},
            {"PowerSupply", "Состояние выхода «Питание лифта»"},
            {"Out1", "Состояние выхода OUT1"},
            {"UserOut1", "Состояние выхода USEROUT1"},
            {"UserOut2", "Состояние выхода USEROUT2"},
            {"UserOut3", "Состояние выхода USEROUT3"},
            {"UserOut4", "Состояние выхода USEROUT4"},
            {"CanPower", "Состояние выхода CAN POWER"},
            {"Out4", "Состояние выхода OUT4"},

        };
        /// <summary>
        /// Adds nothing beyond calling the base constructor. The tables are already filled when it
        /// runs, because C# runs the property initializers above before the base constructor call.
        /// </summary>
        public EnumsLanguage()
            : base()
        { }
    }
}
