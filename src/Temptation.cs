using SharedEngine;
using SharedEngine.Game;
using Shared;

/// <summary>
/// 유혹 고유효과
/// </summary>
public class Temptation : RedBuffScript
{
    private string m_originTag = string.Empty;

    public Temptation()
    {
    }

    public override short ParamType
    {
        get { return 0; }
    }

    public override float GetLifeTime()
    {
        return RedParam[Param.temptationTime] / 1000.0f;
    }

    public override float GetRepeatTime()
    {
        return 0;
    }

    public override void OnBegin()
    {
        // The tag is only swapped once, and never when both sides already share a tag, so the real
        // tag saved in m_originTag is never overwritten.
        if (!string.IsNullOrEmpty(m_originTag) || Sender.tag == Receiver.tag)     // 원래 태그가 있으면 변경 하지 않아요.
            return;

        m_originTag = Receiver.tag;
        // Taking the sender's tag switches sides, and both actors drop their current targets so
        // they pick again.
        Receiver.tag = Sender.tag;
        Receiver.ResetTarget();
        Sender.ResetTarget();
    }

    public override void OnRepeat()
    {
    }

    public override void OnUpdate()
    {
    }

    public override void OnEnd()
    {
        // The saved tag, if one was saved, is restored and then cleared, so a later temptation can
        // save it afresh.
        if (!string.IsNullOrEmpty(m_originTag))
            Receiver.tag = m_originTag;
        m_originTag = string.Empty;

        // The receiver retargets so it stops chasing allies.
        Receiver.ResetTarget();         // 타겟팅 캐릭터가 끝나고 나서도 계속된다
        Receiver.RemoveAbnormal(Abnormal.TEMPTATION);
    }

    public override void OnReset()
    {
    }
}
