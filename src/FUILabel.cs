/*
 * Keeps a label's text and passes the whole label to an FUILabelMeasurement component on the scene
 * object "_LabelMeasurement" through UpdateText. Start and the Break Text context menu both send
 * the stored _Text through SetText. The editor gizmo outlines _Width, and GetLineCount counts the
 * lines currently in the TextMesh.
 */
using UnityEngine;

public class FUILabel : MonoBehaviour {
    public enum EMode {
        NONE,
        CLAMP,
        WRAP
    }

    public EMode _Mode;
    public float _Width;
    public string _Text;
    public TextMesh _TextMesh;
    public string _EllipsisString = "...";
    /// <summary>
    /// Cached on the first successful lookup in SetText; until then every call searches the scene
    /// again.
    /// </summary>
    private FUILabelMeasurement _Measurement;

    void Start() {
        this.SetText(this._Text);
    }

    [ContextMenu("Break Text")]
    public void BreakText() {
        this.SetText(this._Text);
    }

    void OnDrawGizmosSelected() {
        if (this._Width > 0) {
            Vector3 dimensions = new Vector3(this._Width, this._TextMesh.characterSize * 10, 0);
            Vector3 half = new Vector3(dimensions.x / 2, dimensions.y / 2, 0);

            Gizmos.color = Color.yellow;

            // The box is shifted by half its size so the transform position sits on the edge or
            // corner named by the anchor; for LowerLeft with width 100 and height 20 the centre
            // moves by (50, 10).
            switch (this._TextMesh.anchor) {
            case TextAnchor.LowerCenter:
                Gizmos.DrawWireCube(this.transform.position + new Vector3(0, half.y, 0), dimensions);
                break;
            case TextAnchor.LowerLeft:
                Gizmos.DrawWireCube(this.transform.position + new Vector3(half.x, half.y, 0), dimensions);
                break;
            case TextAnchor.LowerRight:
                Gizmos.DrawWireCube(this.transform.position + new Vector3(-half.x, half.y, 0), dimensions);
                break;
            case TextAnchor.MiddleCenter:
                Gizmos.DrawWireCube(this.transform.position, dimensions);
                break;
            case TextAnchor.MiddleLeft:
                Gizmos.DrawWireCube(this.transform.position + new Vector3(half.x, 0, 0), dimensions);
                break;
            case TextAnchor.MiddleRight:
                Gizmos.DrawWireCube(this.transform.position + new Vector3(-half.x, 0, 0), dimensions);
                break;
            case TextAnchor.UpperCenter:
                Gizmos.DrawWireCube(this.transform.position + new Vector3(0, -half.y, 0), dimensions);
                break;
            case TextAnchor.UpperLeft:
                Gizmos.DrawWireCube(this.transform.position + new Vector3(half.x, -half.y, 0), dimensions);
                break;
            case TextAnchor.UpperRight:
                Gizmos.DrawWireCube(this.transform.position + new Vector3(-half.x, -half.y, 0), dimensions);
                break;
            }
        }
    }

    public void SetText(string text) {
        this._Text = text;

        if (this._Measurement == null) {
            GameObject measurementObject = GameObject.Find("_LabelMeasurement");
            if (measurementObject == null) {
                Debug.LogError("Can't find gameobject \"_LabelMeasurement\" with component FUILabelMeasurement!");
                // The text is still stored in _Text, so a later SetText or BreakText can apply it.
                return;
            }
            this._Measurement = measurementObject.GetComponent<FUILabelMeasurement>();
        }

        this._Measurement.UpdateText(this);
    }

    /// <summary>
    /// Counts newlines in the TextMesh's text, not _Text, plus one: empty text gives 1 and "a\nb"
    /// gives 2.
    /// </summary>
    public int GetLineCount() {
        int lineCount = 1;
        for(int i = 0; i < this._TextMesh.text.Length; i++) {
            if (this._TextMesh.text[i] == '\n') {
                lineCount++;
            }
        }

        return lineCount;
    }
}
