/*
 * Tints this object's sprite, the brick, two side sprites and three particle systems with one
 * shared color that eases toward a target. nColor acts as a one-frame command. Values 1 to 9 set a
 * preset target and 10 starts disco mode from white; both reset nColor to 0. Value 11 ends disco
 * mode and queues a random preset for the next frame. While nColor is 0, each frame pushes the
 * current color to every renderer and particle gradient, then steps it toward the target.
 */
using UnityEngine;
using UnityEngine.UI;

public class ColorChange : MonoBehaviour
{


	SpriteRenderer spriteRenderer;
	public SpriteRenderer brickSR;
	public SpriteRenderer leftSR;
	public SpriteRenderer rightSR;
	public ParticleSystem particleTrail;
	public ParticleSystem particleSplash;
	public ParticleSystem particleBlast;
	Gradient grad = new Gradient();
	Gradient grad1 = new Gradient();
	public byte a = 255;
	public bool bDisco, bDisco1;
	public int nColor;
	public byte ro, bo, go, rn, bn, gn;
	public Text scoreBestText;

	void Start ()
	{
		spriteRenderer = GetComponent<SpriteRenderer>();
		// The current color starts as black, so the first target is approached from 0.
		ro = 0;
		bo = 0;
		go = 0;

	}
	public void ScoreBCC(){
		
		// Color32 takes red, green and blue in that order, so here and in Update bn fills the
		// green slot and gn fills the blue slot.
		scoreBestText.color = new Color32(rn, bn, gn,255);

	}

	void Update(){

		if (bDisco) {
			// Byte arithmetic wraps around, so in disco mode each channel cycles; for example, 255
			// + 30 becomes 29. The stepping toward the target still runs in the same frame.
			ro += 30;
			bo += 30;
			go += 30;
		}

		if (nColor == 0) {//изменение цвета
			
			spriteRenderer.color = new Color32 (ro, bo, go, a);
			brickSR.color = spriteRenderer.color;
			particleTrail.startColor = new Color32 (ro, bo, go, 40);
			particleSplash.startColor = new Color32 (ro, bo, go, 255);
			particleBlast.startColor = new Color32 (ro, bo, go, 255);
			leftSR.color = spriteRenderer.color;
			rightSR.color = spriteRenderer.color;
			// The trail and splash fade from full alpha to 0.2 over a particle's life, while grad1
			// starts the blast at 0.6 alpha and fades it out fully.
			grad.SetKeys(
				new GradientColorKey[] { new GradientColorKey(spriteRenderer.color, 0.0f), new GradientColorKey(spriteRenderer.color, 1.0f) },
				new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(0.2f, 1.0f) }
			);
			grad1.SetKeys(
				new GradientColorKey[] { new GradientColorKey(spriteRenderer.color, 0.0f), new GradientColorKey(spriteRenderer.color, 1.0f) },
				new GradientAlphaKey[] { new GradientAlphaKey(0.6f, 0.0f), new GradientAlphaKey(0.0f, 1.0f) }
			);
			ParticleSystem.ColorOverLifetimeModule col = particleTrail.colorOverLifetime;
			ParticleSystem.ColorOverLifetimeModule col1 = particleSplash.colorOverLifetime;
			ParticleSystem.ColorOverLifetimeModule col2 = particleBlast.colorOverLifetime;
			col.color = new ParticleSystem.MinMaxGradient(grad);
			col1.color = new ParticleSystem.MinMaxGradient(grad);
			col2.color = new ParticleSystem.MinMaxGradient(grad1);


			// Channels move 5 per frame, stopping at 255. A target not a multiple of 5 away is
			// straddled, with the channel alternating between the two nearest steps.
			if (ro > rn) {
				ro -= 5;
			}else if (ro < rn) {
				ro = (byte)Mathf.Min (ro + 5, 255);
			}
			if (bo > bn) {
				bo -= 5;
			}else if (bo < bn) {
				bo = (byte)Mathf.Min (bo + 5, 255);
			}
			if (go > gn) {
				go -= 5;
			}else if (go < gn) {
				go = (byte)Mathf.Min (go + 5, 255);
			}
			
		}else if (nColor != 0) {
			
			if (nColor == 1) {//красный
				
				rn = 215;
				bn = 15;
				gn = 83;
				nColor = 0;
				
			} else if (nColor == 2) {//розовый
				
				rn = 255;
				bn = 40;
				gn = 71;
				nColor = 0;
			}else if (nColor == 3) {//оранжевый
				
				rn = 255;
				bn = 193;
				gn = 42;
				nColor = 0;
			}else if (nColor == 4) {//желтый
				
				rn = 255;
				bn = 245;
				gn = 40;
				nColor = 0;
			}else if (nColor == 5) {//зеленый
				
				rn = 119;
				bn = 255;
				gn = 44;
				nColor = 0;
			}else if (nColor == 6) {//морской
				
				rn = 40;
				bn = 255;
				gn = 164;
				nColor = 0;
			}else if (nColor == 7) {//голубой
				
				rn = 40;
				bn = 130;
				gn = 250;
				nColor = 0;
			}else if (nColor == 8) {//синий
				
				rn = 86;
				bn = 41;
				gn = 255;
				nColor = 0;
			}else if (nColor == 9) {//фиолетовый
				
				rn = 235;
				bn = 40;
				gn = 255;
				nColor = 0;
			}else if (nColor == 10) {
				// Disco mode restarts every channel at white, and the +30 per frame wraparound
				// then cycles them.
				bDisco = true;
				ro = 255;
				bo = 255;
				go = 255;
				nColor = 0;
			}else if (nColor == 11) {
				bDisco = false;
				// Integer Random.Range excludes 8, so this picks preset 5, 6 or 7, which the next
				// frame turns into a target.
				nColor = Random.Range (5, 8);
			}
		}
	}
}
