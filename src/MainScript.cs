/*
 * Listens through Unity's Windows KeywordRecognizer for a fixed list of spoken Japanese keywords.
 * On a match, it plays the attached AudioSource and shows a running play count in a UI Text. Start
 * registers the handler and begins recognition. PlayTere records the play time and stops the
 * recognizer, and Update restarts it once m_playDenySecond seconds have passed since then, which
 * spaces playbacks at least two seconds apart. Each log message is built in a fresh StringBuilder
 * held in m_logBuilder.
 */
using System.Text;
using System;
using UnityEngine;
using UnityEngine.Windows.Speech;
using UnityEngine.UI;

/// <summary>
/// テレビアニメのテレちゃんを再現しつつデバック
/// </summary>
public class MainScript : MonoBehaviour
{

	/// <summary>
	/// キーワード認識
	/// </summary>
	private KeywordRecognizer m_kReconizer;

	/// <summary>
	/// 音源再生
	/// </summary>
	private AudioSource m_audioSrc;

	/// <summary>
	/// ログ用
	/// </summary>
	private StringBuilder m_logBuilder;

	/// <summary>
	/// キーワード
	/// </summary>
	string[] m_keyword = new string[]{"うまい", "うんまい", "うまあい", "うんまあい", "んまい", "まいうー", "うまうま"};


	/// <summary>
	/// テレちゃん再生回数
	/// </summary>
	private int m_tereCount;

	/// <summary>
	/// テレちゃん再生回数用のText
	/// </summary>
	public Text m_tereCountTxt;

	/// <summary>
	/// 改行文字
	/// </summary>
	private string m_newline = Environment.NewLine;

	/// <summary>
	/// 最後にキーワード認識して再生した時間
	/// </summary>
	private DateTime m_lastPlayTime;

	/// <summary>
	/// 連続再生拒否期間（秒）
	/// </summary>
	private const int m_playDenySecond = 2;

	private void Start()
	{
		// PlayTere plays the AudioSource found on this same game object.
		m_audioSrc = this.gameObject.GetComponent<AudioSource>();

		m_kReconizer = new KeywordRecognizer(m_keyword);
		m_kReconizer.OnPhraseRecognized += OnPhraseRecognized;
		m_kReconizer.Start();		//キーワードの認識を開始

	}

	/// <summary>
	/// Runs only while recognition is stopped: a play at 12.0 s leaves Update idle until the clock
	/// reaches 14.0 s, then restarts recognition.
	/// </summary>
	private void Update()
	{
		//キーワードを認識中なら処理を中断
		if(m_kReconizer.IsRunning){
			return;
		}

		//最後の再生から指定秒数間経っているか
		if (DateTime.Now.CompareTo(m_lastPlayTime.AddSeconds(m_playDenySecond)) >= 0)
		{
			//キーワードの認識を再開
			m_kReconizer.Start();
		}

	}

	/// <summary>
	/// キーワード認識イベント時の処理
	/// </summary>
	/// <param name="args"></param>
	private void OnPhraseRecognized(PhraseRecognizedEventArgs args)
	{
		//ログ
		PhraseRecognizedEventArgsLog(args);

		//キーワード認識したキーワードの内容を判定
		foreach (string str in m_keyword)
		{
			// The match is exact and case-sensitive; the first matching keyword plays once, then
			// the loop breaks.
			if (args.text.Equals(str))
			{
				//該当キーワード
				m_logBuilder = new StringBuilder();
				m_logBuilder.AppendFormat("音声認識成功 : \"{0}\"{1}", str, m_newline);
				Debug.Log(m_logBuilder.ToString());
				PlayTere();	//ティレちゃん再生
				break;
			}

		}
	}

	/// <summary>
	/// ティレちゃん再生
	/// </summary>
	private void PlayTere(){

		m_logBuilder = new StringBuilder();
		m_logBuilder.AppendFormat("音声再生開始{0}", m_newline);
		Debug.Log(m_logBuilder.ToString());

		// The time is stamped before Stop, so Update's two-second wait is measured from this
		// point.
		m_lastPlayTime = DateTime.Now;
		m_kReconizer.Stop();	//キーワードの認識を終了
		m_audioSrc.Play();		//再生

		m_tereCount++;
		m_tereCountTxt.text = m_tereCount.ToString();	//再生回数

		// Play returns at once, so this end message is logged as soon as playback starts, not when
		// the sound finishes.
		m_logBuilder = new StringBuilder();
		m_logBuilder.AppendFormat("音声再生終了{0}", m_newline);
		Debug.Log(m_logBuilder.ToString());

	}

	/// <summary>
	/// キーワード認識ログ
	/// </summary>
	/// <param name="args"></param>
	private void PhraseRecognizedEventArgsLog(PhraseRecognizedEventArgs args)
	{
		m_logBuilder = new StringBuilder();
		m_logBuilder.AppendFormat("音声認識イベント開始{0}", m_newline);
		m_logBuilder.AppendFormat("\t text : \"{0}\"{1}", args.text, m_newline);
		m_logBuilder.AppendFormat("\t confidence :{0} {1}", args.confidence, m_newline);
		m_logBuilder.AppendFormat("\t phraseStartTime :{0} {1}", args.phraseStartTime, m_newline);
		m_logBuilder.AppendFormat("\t phraseDuration :{0} {1}", args.phraseDuration, m_newline);
		Debug.Log(m_logBuilder.ToString());
	}

}
