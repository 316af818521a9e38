using System;
namespace game
{
  public partial class Startup
  {
    /// <summary>
    /// Replaces probe's contents with a single inclusive interval low..high and tests membership in
    /// it, so InRange(v, 63, 77) is true for 63 through 77.
    /// </summary>
    private static bool InRange(ref object[] probe, int value, int low, int high)
    {
      Array.Resize(ref probe, 1);
      probe[0] = PABCSystem.PABCSystem.CreateDiapason(low, high);
      return PABCSystem.PABCSystem.InSet(value, PABCSystem.PABCSystem.CreateSet(probe));
    }

    public static void villager01()
    {
      // stepvill alternates 1, 0, 1, ... so the villager moves only on every other call.
      stepvill++;
      if (stepvill == 1)
      {
        // Each Heading names a diagonal neighbour inside a zone: 1 = right and down, 2 = right and
        // up, 3 = left and down, 4 = left and up. Only the last matching check counts, because
        // later assignments overwrite earlier ones.
        if (InRange(ref CollisionProbe01, TargetX+1, 63, 77) && InRange(ref CollisionProbe02, TargetY+1, 4, 9)) Heading = 1;
        if (InRange(ref CollisionProbe03, TargetX+1, 63, 77) && InRange(ref CollisionProbe04, TargetY-1, 4, 9)) Heading = 2;
        if (InRange(ref CollisionProbe05, TargetX-1, 63, 77) && InRange(ref CollisionProbe06, TargetY+1, 4, 9)) Heading = 3;
        if (InRange(ref CollisionProbe07, TargetX-1, 63, 77) && InRange(ref CollisionProbe08, TargetY-1, 4, 9)) Heading = 4;

        if (InRange(ref CollisionProbe09, TargetX+1, 50, 80) && InRange(ref CollisionProbe10, TargetY+1, 18, 24)) Heading = 1;
        if (InRange(ref CollisionProbe11, TargetX+1, 2, 14) && InRange(ref CollisionProbe12, TargetY+1, 20, 24)) Heading = 1;
        if (InRange(ref CollisionProbe13, TargetX-1, 2, 14) && InRange(ref CollisionProbe14, TargetY+1, 20, 24)) Heading = 3;

        if (InRange(ref CollisionProbe15, TargetX+1, 39, 60) && InRange(ref CollisionProbe16, TargetY+1, 4, 9)) Heading = 1;
        if (InRange(ref CollisionProbe17, TargetX+1, 39, 60) && InRange(ref CollisionProbe18, TargetY-1, 4, 9)) Heading = 2;
        if (InRange(ref CollisionProbe19, TargetX-1, 39, 60) && InRange(ref CollisionProbe20, TargetY+1, 4, 9)) Heading = 3;
        if (InRange(ref CollisionProbe21, TargetX-1, 39, 60) && InRange(ref CollisionProbe22, TargetY-1, 4, 9)) Heading = 4;

        if (InRange(ref CollisionProbe23, TargetX+1, 19, 26) && InRange(ref CollisionProbe24, TargetY+1, 15, 21)) Heading = 1;
        if (InRange(ref CollisionProbe25, TargetX+1, 19, 26) && InRange(ref CollisionProbe26, TargetY-1, 15, 21)) Heading = 2;
        if (InRange(ref CollisionProbe27, TargetX-1, 19, 26) && InRange(ref CollisionProbe28, TargetY+1, 15, 21)) Heading = 3;
        if (InRange(ref CollisionProbe29, TargetX-1, 19, 26) && InRange(ref CollisionProbe30, TargetY-1, 15, 21)) Heading = 4;

        //обработка углов
        if (InRange(ref CollisionProbe31, TargetX-1, 2, 16) && (TargetY-1 == 6)) Heading = 4;
        // These corner checks test only the cell above-left, so they can only set Heading 4, which
        // blocks moving left and up.
        if (InRange(ref CollisionProbe32, TargetX-1, 17, 23) && (TargetY-1 == 5)) Heading = 4;
        if (InRange(ref CollisionProbe33, TargetX-1, 24, 26) && (TargetY-1 == 4)) Heading = 4;
        if (InRange(ref CollisionProbe34, TargetX-1, 17, 23) && (TargetY-1 == 5)) Heading = 4;
        if (TargetX-1 == 27 && (TargetY-1 == 3)) Heading = 4;
        if (TargetX-1 == 28 && (TargetY-1 == 2)) Heading = 4;

        // The moving obstacle's zone spans 2 cells either side of its anchor, e.g. AnchorX = 30
        // gives 28..32.
        if (InRange(ref CollisionProbe35, TargetX+1, AnchorX-2, AnchorX+2) && InRange(ref CollisionProbe36, TargetY+1, AnchorY-2, AnchorY+2)) Heading = 1;
        if (InRange(ref CollisionProbe37, TargetX+1, AnchorX-2, AnchorX+2) && InRange(ref CollisionProbe38, TargetY-1, AnchorY-2, AnchorY+2)) Heading = 2;
        if (InRange(ref CollisionProbe39, TargetX-1, AnchorX-2, AnchorX+2) && InRange(ref CollisionProbe40, TargetY+1, AnchorY-2, AnchorY+2)) Heading = 3;
        if (InRange(ref CollisionProbe41, TargetX-1, AnchorX-2, AnchorX+2) && InRange(ref CollisionProbe42, TargetY-1, AnchorY-2, AnchorY+2)) Heading = 4;

        if (InRange(ref CollisionProbe43, TargetX+1, 14, 17) && InRange(ref CollisionProbe44, TargetY+1, 13, 17)) Heading = 1;
        if (InRange(ref CollisionProbe45, TargetX+1, 14, 17) && InRange(ref CollisionProbe46, TargetY-1, 13, 17)) Heading = 2;
        if (InRange(ref CollisionProbe47, TargetX-1, 14, 17) && InRange(ref CollisionProbe48, TargetY+1, 13, 17)) Heading = 3;
        if (InRange(ref CollisionProbe49, TargetX-1, 14, 17) && InRange(ref CollisionProbe50, TargetY-1, 13, 17)) Heading = 4;

        // A heading suppresses its own two directions. Moving left is skipped for 3 or 4 and
        // moving right for 1 or 2, so a blocked axis stays put while the other axis may still
        // close in.
        if (TargetX > PlayerX) {if (Heading==3 || Heading==4)  {} else{if (TargetX == PlayerX) {} else TargetX--; } CRT.CRT.GotoXY(TargetX,TargetY);}
        else                   {if (Heading==1 || Heading==2)  {} else{if (TargetX == PlayerX) {} else TargetX++; } CRT.CRT.GotoXY(TargetX,TargetY);}
        // Moving down is skipped for 1 or 3 and moving up for 2 or 4.
        if (TargetY < PlayerY) {if (Heading==1 || Heading==3)  {} else{if (TargetY == PlayerY) {} else TargetY++; } CRT.CRT.GotoXY(TargetX,TargetY);}
        else                   {if (Heading==2 || Heading==4)  {} else{if (TargetY == PlayerY) {} else TargetY--; } CRT.CRT.GotoXY(TargetX,TargetY);}
        PABCSystem.PABCSystem.Write(villager);
      }
      else    stepvill = 0;
      // Heading is reset so a block from this step does not carry into the next one.
      Heading = 0;
      CRT.CRT.TextColor(0); CRT.CRT.GotoXY(TargetX,TargetY); PABCSystem.PABCSystem.Write(villager);
    }
  }
}
