using CyveLor.Packs.Data.Direct;

namespace CyveLor.Packs.Data
{
    /// <summary>
    /// Direct Пакет для запросов напрямую 
    /// </summary>
    public class PackV7Direct : PackV7Data
    {

        /// <summary>
        /// Тип пакета Direct
        /// </summary>
        public enum DirectPackType : byte
        {
            /// <summary>
            /// Кто здесь
            /// </summary>
            AnsWho = 0x00,
            /// <summary>
            /// Получение энергонезависимой памяти - не реализовано
            /// </summary>
            AnsNVRAM = 0x01,
            /// <summary>
            /// Перезагрузка системы
            /// </summary>
            AnsRestart = 0x02,
            /// <summary>
            /// Данные обновления
            /// </summary>
            AnsIAPService = 0x03,
            /// <summary>
            /// Состояние интерфейса Ethernet
            /// </summary>
            AnsETHERNETState = 0x04,
            /// <summary>
            /// Состояние линка - не реализовано
            /// </summary>
            AnsLinkState = 0x05,
            /// <summary>
            /// Состояние линка - не реализовано
            /// </summary>
            AnsLinkTableState = 0x06,
            /// <summary>
            /// Запрос текущих статистических данных
            /// </summary>
            AnsStatistic = 0x07,
            /// <summary>
            /// Параметры NTP сервиса
            /// </summary>
            AnsNTPState = 0x08,
            /// <summary>
            /// Информация о состоянии сети
            /// </summary>
            AnsWifiState = 0x09,
            /// <summary>
            /// Информация о состоянии лифтов - не реализовано
            /// </summary>
            AnsLiftInfo = 0x0A,
            /// <summary>
            /// Получить состояние входов
            /// </summary>
            AnsInputState = 0x0B,
            /// <summary>
            /// Получить состояние выходов
            /// </summary>
            AnsOutputState = 0x0C,
            /// <summary>
            /// Включить выход - не реализовано
            /// </summary>
            AnsOutputEnabled = 0x0D,
            /// <summary>
            /// Выключить выход - не реализовано
            /// </summary>
            AnsOutputDisabled = 0x0E,
            /// <summary>
            /// Получить состояние выходов-тригерров
            /// </summary>
            AnsTrigInputState = 0x0F,
            /// <summary>
            /// Установить значение выходо-тригера
            /// </summary>
            AnsTrigInputSet = 0x10,
            /// <summary>
            /// Сбросить значение выходо-тригера
            /// </summary>
            AnsTrigInputReset = 0x11,
            /// <summary>
            /// Включить выход по времени - не реализовано
            /// </summary>
            AnsOutputEnabledTimer = 0x12,
            /// <summary>
            /// Выключить выход по времени - не реализовано
            /// </summary>
            AnsOutputDisabledTimer = 0x13,
            /// <summary>
            /// Состояние голоса
            /// </summary>
            AnsVoiceState = 0x14,
            /// <summary>
            /// Состояние выходов интелектуальных
            /// </summary>
            AnsOutputSmartState = 0x15,
            /// <summary>
            /// Состояние СТВ
            /// </summary>
            AnsSecureState = 0x16,
            /// <summary>
            /// Состояние систем питания
            /// </summary>
            AnsBatState = 0x17,
            /// <summary>
            /// Подсветить выбранный компонет
            /// </summary>
            AnsFind = 0x18,
            /// <summary>
            /// Состояние инверсных истриггеров
            /// </summary>
            AnsTrigInverseInputState = 0x19,
            /// <summary>
            /// Установка состояния инверсного тригера
            /// </summary>
            AnsTrigInverseInputSet = 0x1A,
            /// <summary>
            /// Сброс состояния инверсного тригера
            /// </summary>
            AnsTrigInverseInputReset = 0x1B,
            /// <summary>
            /// Включить выход с задержкой
            /// </summary>
            AnsOutputEnableDelayTimer = 0x1D,
            /// <summary>
            /// Выключить выход с задержкой
            /// </summary>
            AnsOutputDisableDelayTimer = 0x1E,
            /// <summary>
            /// Работа с сервисом присоединения к СAN
            /// </summary>
            AnsCANService = 0x1F,
            /// <summary>
            /// Заглушки
            /// </summary>
            AnsStubState = 0x20,
            /// <summary>
            /// Состояние воспроизведения звука
            /// </summary>
            AnsGetAudioState = 0x40,
            /// <summary>
            /// Включить воспроизведение
            /// </summary>
            AnsAudioEnable = 0x41,
            /// <summary>
            /// Выключить воспроизведение
            /// </summary>
            AnsAudioDisable = 0x42,
            /// <summary>
            /// Получить параметрки компресии
            /// </summary>
            AnsGetAudioEncoding =0x43,
            /// <summary>
            /// Продлжить и(или) переопределить воспроизведение
            /// </summary>
            AnsAudioEnableEx =0x44,
            /// <summary>
            /// Состояние резервных устройств
            /// </summary>
            AnsShadowDev = 0x4a,
            /// <summary>
            /// Кто здесь
            /// </summary>
            AskWho = 0x80,
            /// <summary>
            /// Получение энергонезависимой памяти - не реализовано
            /// </summary>
            AskNVRAM = 0x81,
            /// <summary>
            /// Перезагрузка системы
            /// </summary>
            AskRestart = 0x82,
            /// <summary>
            /// Данные обновления
            /// </summary>
            AskIAPService = 0x83,
            /// <summary>
            /// Состояние интерфейса Ethernet
            /// </summary>
            AskETHERNETState = 0x84,
            /// <summary>
            /// Состояние линка - не реализовано
            /// </summary>
            AskLinkState = 0x85,
            /// <summary>
            /// Состояние линка - не реализовано
            /// </summary>
            AskLinkTableState = 0x86,
            /// <summary>
            /// Запрос текущих статистических данных
            /// </summary>
            AskStatistic = 0x87,
            /// <summary>
            /// Параметры NTP сервиса
            /// </summary>
            AskNTPState = 0x88,
            /// <summary>
            /// Информация о состоянии сети
            /// </summary>
            AskWifiState = 0x89,
            /// <summary>
            /// Информация о состоянии лифтов - не реализовано
            /// </summary>
            AskLiftInfo = 0x8A,
            /// <summary>
            /// Получить состояние входов
            /// </summary>
            AskInputState = 0x8B,
            /// <summary>
            /// Получить состояние выходов
            /// </summary>
            AskOutputState = 0x8C,
            /// <summary>
            /// Включить выход - не реализовано
            /// </summary>
            AskOutputEnabled = 0x8D,
            /// <summary>
            /// Выключить выход - не реализовано
            /// </summary>
            AskOutputDisabled = 0x8E,
            /// <summary>
            /// Получить состояние выходов-тригерров
            /// </summary>
            AskTrigInputState = 0x8F,
            /// <summary>
            /// Установить значение выходо-тригера
            /// </summary>
            AskTrigInputSet = 0x90,
            /// <summary>
            /// Сбросить значение выходо-тригера
            /// </summary>
            AskTrigInputReset = 0x91,
            /// <summary>
            /// Включить выход по времени - не реализовано
            /// </summary>
            AskOutputEnabledTimer = 0x92,
            /// <summary>
            /// Выключить выход по времени - не реализовано
            /// </summary>
            AskOutputDisabledTimer = 0x93,
            /// <summary>
            /// Состояние голоса
            /// </summary>
            AskVoiceState = 0x94,
            /// <summary>
            /// Состояние выходов интелектуальных
            /// </summary>
            AskOutputSmartState = 0x95,
            /// <summary>
            /// Состояние СТВ
            /// </summary>
            AskSecureState = 0x96,
            /// <summary>
            /// Состояние систем питания
            /// </summary>
            AskBatState = 0x97,
            /// <summary>
            /// Подсветить выбранный компонет
            /// </summary>
            AskFind = 0x98,
            /// <summary>
            /// Состояние инверсных истриггеров
            /// </summary>
            AskTrigInverseInputState = 0x99,
            /// <summary>
            /// Установка состояния инверсного тригера
            /// </summary>
            AskTrigInverseInputSet = 0x9A,
            /// <summary>
            /// Сброс состояния инверсного тригера
            /// </summary>
            AskTrigInverseInputReset = 0x9B,
            /// <summary>
            /// Включить выход с задержкой
            /// </summary>
            AskOutputEnableDelayTimer = 0x9D,
            /// <summary>
            /// Выключить выход с задержкой
            /// </summary>
            AskOutputDisableDelayTimer = 0x9E,
            /// <summary>
            /// Работа с сервисом присоединения к СAN
            /// </summary>
            AskCANService = 0x9F,
            /// <summary>
            /// Заглушки
            /// </summary>
            AskStubState = 0xA0,
            /// <summary>
            /// Состояние воспроизведения звука
            /// </summary>
            AskGetAudioState = 0xC0,
            /// <summary>
            /// Включить воспроизведение
            /// </summary>
            AskAudioEnable = 0xC1,
            /// <summary>
            /// Выключить воспроизведение
            /// </summary>
            AskAudioDisable = 0xC2,
            /// <summary>
            /// Получить параметрки компресии
            /// </summary>
            AskGetAudioEncoding = 0xC3,
            /// <summary>
            /// Продлжить и(или) переопределить воспроизведение
            /// </summary>
            AskAudioEnableEx = 0xC4,
            /// <summary>
            /// Состояние резервных устройств
            /// </summary>
            AskShadowDev = 0xca,
            /// <summary>
            /// Тип пакета
            /// </summary>
            None = 0xFF,
        }

        /// <summary>
        /// Тип пакета Direct
        /// </summary>
        new public DirectPackType Command
        {
            // The Direct command code is the first body byte. Answer codes are 0x00..0x4A and
            // request codes are the same codes plus 0x80.
            get
            {
                // An empty body reads as None (0xFF). A body whose first byte really is 0xFF reads
                // the same way.
                if (Data.Length == 0) return DirectPackType.None;
                return (DirectPackType)Data[0];
            }
            set
            {
                // An empty body grows to one byte. A longer body keeps its payload and only byte 0
                // is overwritten.
                if (Data.Length == 0) Data = new byte[1];
                Data[0] = (byte)value;
            }
        }

        /// <summary>
        /// Direct Пакет для запросов напрямую 
        /// </summary>
        public PackV7Direct()
        {
            // The base constructor has set the Data class, so only the Direct type byte is set
            // here.
            pType = PackType;
        }
        /// <summary>
        /// Direct Пакет для запросов напрямую 
        /// </summary>
        /// <param name="pack">Пакет для рапакова</param>
        public PackV7Direct(PackV7 pack) : base(pack) { }
        /// <summary>
        /// Рапакует Direct пакет
        /// </summary>
        /// <param name="pack">Пакет для рапакова</param>
        /// <returns>рапакованный пакет Direct</returns>
        internal static new PackV7Direct Parse(PackV7 pack)
        {
            // With an empty body there is no command byte, so dispatch is skipped and the generic
            // PackV7Direct is returned.
            if (pack.Data.Length > 0)
                switch ((DirectPackType)pack.Data[0])
                {
                    // Each answer code is matched to its typed class, and the constructor reads
                    // the same raw packet.
                    case DirectPackType.AnsWho: return new PackV7WhoAns(pack);
                    case DirectPackType.AnsInputState: return new PackV7InputAns(pack);
                    case DirectPackType.AnsTrigInputState: return new PackV7TrigInputAns(pack);
                    case DirectPackType.AnsTrigInverseInputState: return new PackV7TrigInverseInputAns(pack);
                    case DirectPackType.AnsOutputState: return new PackV7OutputAns(pack);
                    case DirectPackType.AnsOutputSmartState: return new PackV7OutputSmartAns(pack);
                    case DirectPackType.AnsVoiceState: return new PackV7VoiceAns(pack);
                    case DirectPackType.AnsAudioEnable: return new PackV7VoiceEnableAns(pack);
                    case DirectPackType.AnsAudioDisable: return new PackV7VoiceDisableAns(pack);
                    case DirectPackType.AnsStubState: return new PackV7StubAns(pack);
                    case DirectPackType.AnsSecureState: return new PackV7SecureAns(pack);
                    case DirectPackType.AnsBatState: return new PackV7BattaryServiceAns(pack);
                    case DirectPackType.AnsNVRAM: return new PackV7NVRAMAns(pack);
                    case DirectPackType.AnsOutputEnableDelayTimer: return new PackV7OutputEnableAns(pack);
                    case DirectPackType.AnsOutputDisableDelayTimer: return new PackV7OutputDisableAns(pack);
                    case DirectPackType.AnsTrigInputSet: return new PackV7TrigSetAns(pack);
                    case DirectPackType.AnsTrigInputReset: return new PackV7TrigResetAns(pack);
                    case DirectPackType.AnsTrigInverseInputSet: return new PackV7TrigInverseSetAns(pack);
                    case DirectPackType.AnsTrigInverseInputReset: return new PackV7TrigInverseResetAns(pack);
                    case DirectPackType.AnsShadowDev: return new PackV7ShadowDevAns(pack);
                    // The AnsLiftInfo code maps to PackV7OtkAns.
                    case DirectPackType.AnsLiftInfo: return new PackV7OtkAns(pack);
                    case DirectPackType.AnsNTPState: return new PackV7NtpAns(pack);
                    case DirectPackType.AnsETHERNETState: return new PackV7EthernetStateAns(pack);
                    case DirectPackType.AnsStatistic: return new PackV7StatisticAns(pack);
                    // The CAN, IAP and Wi-Fi answers have their own Parse methods, which pick a
                    // more specific class from further body bytes.
                    case DirectPackType.AnsCANService: return PackV7CANService.Parse(pack);
                    case DirectPackType.AnsIAPService: return PackV7IAPService.Parse(pack);
                    case DirectPackType.AnsWifiState: return PackV7WifiService.Parse(pack);
                }
            // Answer codes with no case here (for example AnsRestart or AnsFind), all request
            // codes and unknown codes give a plain PackV7Direct.
            return new PackV7Direct(pack);
        }
        /// <summary>
        /// Класс пакета
        /// </summary>
        public static new readonly ClassPackType PackClass = PackV7Data.PackClass;
        /// <summary>
        /// Тип пакета
        /// </summary>
        public static new readonly TypePackType PackType = TypePackType.Direct;
    }
}
