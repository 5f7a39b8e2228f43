/*
 * Declares the enums for shooter AI settings: arm and hand choice, cover system, AI state,
 * engagement state, flag location state, predefined strategies, and audio option categories.
 */
using UnityEngine;

public enum ArmType { Left = 0, Right = 1 }

public enum CoverSystem { Procedural = 0, Best = 1, Predefined = 2 }

public enum CurrentState { patrol = 0, engage = 1, chase = 2, investigate = 3, cover = 4 }

public enum EngagementState { free = 0, busy = 1, cover = 2 }

public enum HandToUse { LeftHand = 0, RightHand = 1, BothHands = 2, NoHands = 3 }

public enum LocationState { goToFlag = 0, returnFlag = 1 }

public enum PredefinedStrategies { CloseInTogether = 0, Custom = 1 }

public enum ShooterAIAudioOptions { Patrol = 0, Investigate = 1, Engage = 2, Cover = 3, Panic = 4, Charge = 5 }
