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
        // Each VillagerObstacle value names a diagonal neighbour inside a zone: 1 = right and down,
        // 2 = right and up, 3 = left and down, 4 = left and up. Only the last matching check
        // counts, because later assignments overwrite earlier ones.
        if (InRange(ref CollisionProbe01, VillagerX+1, 63, 77) && InRange(ref CollisionProbe02, VillagerY+1, 4, 9)) VillagerObstacle = 1;
        if (InRange(ref CollisionProbe03, VillagerX+1, 63, 77) && InRange(ref CollisionProbe04, VillagerY-1, 4, 9)) VillagerObstacle = 2;
        if (InRange(ref CollisionProbe05, VillagerX-1, 63, 77) && InRange(ref CollisionProbe06, VillagerY+1, 4, 9)) VillagerObstacle = 3;
        if (InRange(ref CollisionProbe07, VillagerX-1, 63, 77) && InRange(ref CollisionProbe08, VillagerY-1, 4, 9)) VillagerObstacle = 4;

        if (InRange(ref CollisionProbe09, VillagerX+1, 50, 80) && InRange(ref CollisionProbe10, VillagerY+1, 18, 24)) VillagerObstacle = 1;
        if (InRange(ref CollisionProbe11, VillagerX+1, 2, 14) && InRange(ref CollisionProbe12, VillagerY+1, 20, 24)) VillagerObstacle = 1;
        if (InRange(ref CollisionProbe13, VillagerX-1, 2, 14) && InRange(ref CollisionProbe14, VillagerY+1, 20, 24)) VillagerObstacle = 3;

        if (InRange(ref CollisionProbe15, VillagerX+1, 39, 60) && InRange(ref CollisionProbe16, VillagerY+1, 4, 9)) VillagerObstacle = 1;
        if (InRange(ref CollisionProbe17, VillagerX+1, 39, 60) && InRange(ref CollisionProbe18, VillagerY-1, 4, 9)) VillagerObstacle = 2;
        if (InRange(ref CollisionProbe19, VillagerX-1, 39, 60) && InRange(ref CollisionProbe20, VillagerY+1, 4, 9)) VillagerObstacle = 3;
        if (InRange(ref CollisionProbe21, VillagerX-1, 39, 60) && InRange(ref CollisionProbe22, VillagerY-1, 4, 9)) VillagerObstacle = 4;

        if (InRange(ref CollisionProbe23, VillagerX+1, 19, 26) && InRange(ref CollisionProbe24, VillagerY+1, 15, 21)) VillagerObstacle = 1;
        if (InRange(ref CollisionProbe25, VillagerX+1, 19, 26) && InRange(ref CollisionProbe26, VillagerY-1, 15, 21)) VillagerObstacle = 2;
        if (InRange(ref CollisionProbe27, VillagerX-1, 19, 26) && InRange(ref CollisionProbe28, VillagerY+1, 15, 21)) VillagerObstacle = 3;
        if (InRange(ref CollisionProbe29, VillagerX-1, 19, 26) && InRange(ref CollisionProbe30, VillagerY-1, 15, 21)) VillagerObstacle = 4;

        //обработка углов
        if (InRange(ref CollisionProbe31, VillagerX-1, 2, 16) && (VillagerY-1 == 6)) VillagerObstacle = 4;
        // These corner checks test only the cell above-left, so they can only set VillagerObstacle 4, which
        // blocks moving left and up.
        if (InRange(ref CollisionProbe32, VillagerX-1, 17, 23) && (VillagerY-1 == 5)) VillagerObstacle = 4;
        if (InRange(ref CollisionProbe33, VillagerX-1, 24, 26) && (VillagerY-1 == 4)) VillagerObstacle = 4;
        if (InRange(ref CollisionProbe34, VillagerX-1, 17, 23) && (VillagerY-1 == 5)) VillagerObstacle = 4;
        if (VillagerX-1 == 27 && (VillagerY-1 == 3)) VillagerObstacle = 4;
        if (VillagerX-1 == 28 && (VillagerY-1 == 2)) VillagerObstacle = 4;

        // The police zone spans 2 cells either side of the police, e.g. PoliceX = 30 gives 28..32.
        if (InRange(ref CollisionProbe35, VillagerX+1, PoliceX-2, PoliceX+2) && InRange(ref CollisionProbe36, VillagerY+1, PoliceY-2, PoliceY+2)) VillagerObstacle = 1;
        if (InRange(ref CollisionProbe37, VillagerX+1, PoliceX-2, PoliceX+2) && InRange(ref CollisionProbe38, VillagerY-1, PoliceY-2, PoliceY+2)) VillagerObstacle = 2;
        if (InRange(ref CollisionProbe39, VillagerX-1, PoliceX-2, PoliceX+2) && InRange(ref CollisionProbe40, VillagerY+1, PoliceY-2, PoliceY+2)) VillagerObstacle = 3;
        if (InRange(ref CollisionProbe41, VillagerX-1, PoliceX-2, PoliceX+2) && InRange(ref CollisionProbe42, VillagerY-1, PoliceY-2, PoliceY+2)) VillagerObstacle = 4;

        if (InRange(ref CollisionProbe43, VillagerX+1, 14, 17) && InRange(ref CollisionProbe44, VillagerY+1, 13, 17)) VillagerObstacle = 1;
        if (InRange(ref CollisionProbe45, VillagerX+1, 14, 17) && InRange(ref CollisionProbe46, VillagerY-1, 13, 17)) VillagerObstacle = 2;
        if (InRange(ref CollisionProbe47, VillagerX-1, 14, 17) && InRange(ref CollisionProbe48, VillagerY+1, 13, 17)) VillagerObstacle = 3;
        if (InRange(ref CollisionProbe49, VillagerX-1, 14, 17) && InRange(ref CollisionProbe50, VillagerY-1, 13, 17)) VillagerObstacle = 4;

        // A code suppresses its own two directions. Moving left is skipped for 3 or 4 and
        // moving right for 1 or 2, so a blocked axis stays put while the other axis may still
        // close in.
        if (VillagerX > PlayerX) {if (VillagerObstacle==3 || VillagerObstacle==4)  {} else{if (VillagerX == PlayerX) {} else VillagerX--; } CRT.CRT.GotoXY(VillagerX,VillagerY);}
        else                   {if (VillagerObstacle==1 || VillagerObstacle==2)  {} else{if (VillagerX == PlayerX) {} else VillagerX++; } CRT.CRT.GotoXY(VillagerX,VillagerY);}
        // Moving down is skipped for 1 or 3 and moving up for 2 or 4.
        if (VillagerY < PlayerY) {if (VillagerObstacle==1 || VillagerObstacle==3)  {} else{if (VillagerY == PlayerY) {} else VillagerY++; } CRT.CRT.GotoXY(VillagerX,VillagerY);}
        else                   {if (VillagerObstacle==2 || VillagerObstacle==4)  {} else{if (VillagerY == PlayerY) {} else VillagerY--; } CRT.CRT.GotoXY(VillagerX,VillagerY);}
        PABCSystem.PABCSystem.Write(villager);
      }
      else    stepvill = 0;
      // VillagerObstacle is reset so a block from this step does not carry into the next one.
      VillagerObstacle = 0;
      CRT.CRT.TextColor(CRT.CRT.Black); CRT.CRT.GotoXY(VillagerX,VillagerY); PABCSystem.PABCSystem.Write(villager);
    }
  }
}
