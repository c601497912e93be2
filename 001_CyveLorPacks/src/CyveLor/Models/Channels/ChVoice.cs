/*
 * Describes a voice message source channel: its enable flag, state, two volume levels and eight
 * subscriber numbers sit on top of ChannelsV7 data. CloneLight copies them from another ChVoice,
 * EqualsByParam compares every one of them, and FromDB fills them from a database row with columns
 * Abonent1 to Abonent8 before handing over to the base loader.
 */
using System;
using System.Data.SqlClient;
using CyveLor.Packs.Data.Direct;

namespace CyveLor.Models.Channels;

/// <summary>
/// Класс Канала Источника Речевого Сообщения
/// </summary>
public class ChVoice : ChannelsV7
{
    /// <inheritdoc cref="PackV7VoiceAns.Enabled"/>
    public bool Enabled;

    /// <inheritdoc cref="PackV7VoiceAns.VoiceState"/>
    public PackV7VoiceAns.VoiceStateType VoiceState;

    /// <summary>
    /// Fixed at eight slots, one per AbonentN column; FromDB and EqualsByParam index 0 to 7
    /// directly.
    /// </summary>
    private Union32[] Abonents = new Union32[8];

    /// <inheritdoc cref="PackV7VoiceAns.VolumeMicro"/>
    public byte VolumeMicro = 7;

    /// <inheritdoc cref="PackV7VoiceAns.VolumeHead"/>
    public byte VolumeHead = 7;

    /// <inheritdoc />
    public override IBaseObject Instanse => new ChVoice();

    /// <inheritdoc />
    public override void CloneLight(IBaseObject _ch)
    {
        base.CloneLight(_ch);
        if (_ch is not ChVoice chVoice) return;
        // The loop stops at the shorter of the two arrays; both hold eight entries, so all eight
        // values are copied.
        for (var i = 0;
            i < chVoice.Abonents.Length && i < Abonents.Length;
            i++) Abonents[i].Value = chVoice.Abonents[i].Value;

        Enabled = chVoice.Enabled;
        VolumeMicro = chVoice.VolumeMicro;
        VolumeHead = chVoice.VolumeHead;
        VoiceState = chVoice.VoiceState;
    }

    /// <inheritdoc />
    public override bool EqualsByParam(IBaseObject other)
    {
        return other is ChVoice item
               && Abonents[0].Value == item.Abonents[0].Value &&
               Abonents[1].Value == item.Abonents[1].Value &&
               Abonents[2].Value == item.Abonents[2].Value &&
               Abonents[3].Value == item.Abonents[3].Value &&
               Abonents[4].Value == item.Abonents[4].Value &&
               Abonents[5].Value == item.Abonents[5].Value &&
               Abonents[6].Value == item.Abonents[6].Value &&
               Abonents[7].Value == item.Abonents[7].Value && VoiceState == item.VoiceState &&
               VolumeHead == item.VolumeHead && VolumeMicro == item.VolumeMicro && Enabled == item.Enabled;
    }

    /// <inheritdoc />
    public override IBaseObject FromDB(SqlDataReader data)
    {
        Abonents[0].Value = Convert.ToInt32(data["Abonent1"]);
        Abonents[1].Value = Convert.ToInt32(data["Abonent2"]);
        Abonents[2].Value = Convert.ToInt32(data["Abonent3"]);
        Abonents[3].Value = Convert.ToInt32(data["Abonent4"]);
        Abonents[4].Value = Convert.ToInt32(data["Abonent5"]);
        Abonents[5].Value = Convert.ToInt32(data["Abonent6"]);
        Abonents[6].Value = Convert.ToInt32(data["Abonent7"]);
        Abonents[7].Value = Convert.ToInt32(data["Abonent8"]);
        // The Flag value is narrowed to ushort before it becomes the state enum, so only its
        // 16-bit form is used.
        VoiceState = (PackV7VoiceAns.VoiceStateType) (ushort) Convert.ToInt32(data["Flag"]);
        Enabled = Convert.ToBoolean(data["Enabled"]);
        VolumeHead = Convert.ToByte(data["VolumeHead"]);
        VolumeMicro = Convert.ToByte(data["VolumeMicro"]);
        return base.FromDB(data);
    }
}
