/*
 * Contract for startable items exposing the callback list run when they end.
 */
using AnimationOrTween;
using System.Collections.Generic;
using UnityEngine;


public interface IPlay {
    void Begin ();
    List<EventDelegate> OnEnd { get; }
}
