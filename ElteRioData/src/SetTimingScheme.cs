/*
 * Builds the message that adds or replaces a timing scheme by copying each field of a
 * CTimingScheme into a TimingSchemeContent. The object is later serialized whole to JSON, so these
 * field names become the keys on the wire.
 */
namespace ElteRio.Data
{
    /// <summary>
    /// Command 0x56, operation 9: adds the scheme, or replaces the one with the same pro_id.
    /// </summary>
    public class SetTimingScheme
    {
        public int cmd_code = 0x56;
        public int opr_code = 9;
        public TimingSchemeContent content;

        public SetTimingScheme(CTimingScheme scheme)
        {
            content = new TimingSchemeContent();
            content.win_id = scheme.m_nWindowId;
            content.pro_id = scheme.m_nProId;
            content.pro_name = scheme.m_strProName;
            content.clock_type = scheme.m_nClockType;
            content.clock_x = scheme.m_nClockX;
            content.clock_y = scheme.m_nClockY;
            content.clock_w = scheme.m_nClockW;
            content.clock_h = scheme.m_nClockH;
            content.is_exec = scheme.m_nIsExec;
            content.move_speed = scheme.m_nMoveSpeed;
            content.word_color = scheme.m_nWordColor;
            content.word_ori = scheme.m_nWordOri;
            content.word_size = scheme.m_nWordSize;
            content.pos_x = scheme.m_nWordPosX;
            content.pos_y = scheme.m_nWordPosY;
            content.pos_z = scheme.m_nWordPosZ;
            // The wire names differ from the CTimingScheme names here: the text content goes out
            // as move_word and the time as timer_date.
            content.move_word = scheme.m_strTextContent;
            content.timer_date = scheme.m_strTime;
            content.arr = scheme.m_listPlay;
        }
    }
}
