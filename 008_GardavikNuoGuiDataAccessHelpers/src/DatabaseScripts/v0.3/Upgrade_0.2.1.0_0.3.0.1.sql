-- No schema change from 0.2.1.0 to 0.3.0.1.
SELECT COUNT(*) FROM Version;
