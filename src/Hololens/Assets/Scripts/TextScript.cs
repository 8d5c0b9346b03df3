using UnityEngine;

public class TextScript : MonoBehaviour
{
    private TextMesh text_mesh;
    
    // Start is called before the first frame update
    void Start()
    {
        this.text_mesh = GetComponent<TextMesh>();

    
    }

    public void TextChange(string text)
    {
        // Called before Start runs, text_mesh is still null.
        this.text_mesh.text =  text;
    }
    

    // Update is called once per frame
    void Update()
    {
        
    }
}
