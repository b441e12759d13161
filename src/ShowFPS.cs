/*
 * Counts frames and, every half second of real time, writes the average frame rate to the attached
 * GUIText.
 */
using UnityEngine;

public class ShowFPS : MonoBehaviour {
    const float INTERVAL = 0.5f; // FPSを算出する間隔（秒）

    float oldTime;                 // 前の計測時刻（秒）
    int frame;                     // 経過フレーム数
    float frameRate;               // 一秒あたりの平均フレーム数

    // 初期化処理
    void Start () {
        oldTime = Time.realtimeSinceStartup;
    }

    // フレーム毎の処理
    void Update () {
        frame++;

        float time = Time.realtimeSinceStartup - oldTime;
        if (time >= INTERVAL) {
            // For example, 31 frames over 0.52 seconds gives about 59.6.
            frameRate = frame / time;
            guiText.text = frameRate.ToString();

            oldTime = Time.realtimeSinceStartup;
            frame   = 0;
        }
    }
}
